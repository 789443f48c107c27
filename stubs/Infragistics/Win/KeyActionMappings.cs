// Stand-in for the Infragistics library (Infragistics.Win key/action mappings), which can't be had here:
// the table of keys a control turns into actions; the project removes entries from it.
using System.Collections;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>Modifier keys a key/action mapping requires or refuses.</summary>
    [System.Flags]
    public enum SpecialKeys { Shift = 1, Ctrl = 2, Alt = 4, ShiftCtrl = 3, ShiftAlt = 5, AltCtrl = 6, All = 7 }

    public abstract class KeyActionMappingBase
    {
        protected KeyActionMappingBase(Keys keyCode, Keys specialKeysRequired, Keys specialKeysDisallowed)
            : this(keyCode, ToSpecial(specialKeysRequired), ToSpecial(specialKeysDisallowed)) { }

        protected KeyActionMappingBase(Keys keyCode, SpecialKeys specialKeysRequired, SpecialKeys specialKeysDisallowed)
        {
            KeyCode = keyCode;
            SpecialKeysRequired = specialKeysRequired;
            SpecialKeysDisallowed = specialKeysDisallowed;
        }
        public Keys KeyCode { get; set; }
        public SpecialKeys SpecialKeysRequired { get; set; }
        public SpecialKeys SpecialKeysDisallowed { get; set; }

        private static SpecialKeys ToSpecial(Keys k)
        {
            return ((k & Keys.Shift) != 0 ? SpecialKeys.Shift : 0) | ((k & Keys.Control) != 0 ? SpecialKeys.Ctrl : 0) | ((k & Keys.Alt) != 0 ? SpecialKeys.Alt : 0);
        }

        private static Keys ToKeys(SpecialKeys k)
        {
            return ((k & SpecialKeys.Shift) != 0 ? Keys.Shift : 0) | ((k & SpecialKeys.Ctrl) != 0 ? Keys.Control : 0) | ((k & SpecialKeys.Alt) != 0 ? Keys.Alt : 0);
        }
        /// <summary>The action (a control-specific enum value) this mapping performs.</summary>
        public abstract object ActionCode { get; }

        /// <summary>Whether a key press with these modifiers matches the mapping.</summary>
        public bool Matches(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode, mods = keyData & Keys.Modifiers;
            Keys required = ToKeys(SpecialKeysRequired), disallowed = ToKeys(SpecialKeysDisallowed);
            return key == KeyCode && (mods & required) == required && (mods & disallowed & ~required) == 0;
        }
    }

    public abstract class KeyActionMappingsBase : DisposableObjectCollectionBase
    {
        public void Add(KeyActionMappingBase mapping) { InternalAdd(mapping); }
        public void Remove(KeyActionMappingBase mapping) { InternalRemove(mapping); }
        public void Clear() { InternalClear(); }
        public KeyActionMappingBase this[int index] { get { return (KeyActionMappingBase)GetItem(index); } }

        /// <summary>The actions mapped to a key press, in order.</summary>
        public ArrayList GetActions(Keys keyData)
        {
            var list = new ArrayList();
            foreach (KeyActionMappingBase m in this) if (m.Matches(keyData)) list.Add(m.ActionCode);
            return list;
        }
    }
}
