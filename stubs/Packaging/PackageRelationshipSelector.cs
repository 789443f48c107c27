// Replacement for WindowsBase's System.IO.Packaging.PackageRelationshipSelector, whose constructor Mono leaves
// unimplemented: it names the relationships (by source part and Id) that a package signature covers.
using System;
using System.IO.Packaging;

namespace SOLDAZO
{
    public sealed class PackageRelationshipSelector
    {
        public PackageRelationshipSelector(Uri sourceUri, PackageRelationshipSelectorType selectorType, string selectionCriteria)
        {
            if (sourceUri == null)
            {
                throw new ArgumentNullException("sourceUri");
            }
            if (selectionCriteria == null)
            {
                throw new ArgumentNullException("selectionCriteria");
            }
            SourceUri = sourceUri;
            SelectorType = selectorType;
            SelectionCriteria = selectionCriteria;
        }

        public Uri SourceUri { get; private set; }

        public PackageRelationshipSelectorType SelectorType { get; private set; }

        public string SelectionCriteria { get; private set; }
    }
}
