/*
 * Holds the edit settings for one column as plain read/write properties that store and return
 * their values unchanged, with one exception: type reads as "text" whenever its field is null.
 * Every other property yields null until assigned, so a caller can tell options that were never
 * set from chosen ones.
 */
using System;

namespace JALRERO.Utils.Utils
{
   public class EditableW2UI
    {
       private string _type;
       private string _inTag;
       private string _style;
       /// <summary>
       /// min, max and maxLength are unsigned, so a negative bound cannot be stored; the three are
       /// kept independently, with no relation enforced between them.
       /// </summary>
       private uint? _min;
       private uint? _max;
       private uint? _maxLength;
       private string _currencySuffix;
       private string _currencyPrefix;
       private string _decimalSymbol;
       private string _groupSymbol;
       /// <summary>
       /// Unlike the bounds, precision is a signed int?, so it accepts negative numbers, and null
       /// means not set.
       /// </summary>
       private int? _precision;
       /// <summary>
       /// Typed as Object, so items accepts any value, including null or a collection, and the
       /// getter hands back whatever was stored.
       /// </summary>
       private Object _items;
       private string _selected;
       private string _url;
       private string _recId;
       private string _recText;
       /// <summary>
       /// These three flags keep bool? in their public type too, so, unlike resizable and hideable
       /// in ColumW2UI, they report null when unset instead of supplying a default.
       /// </summary>
       private bool? _required;
       private bool? _checkInList;
       private bool? _autoFormat;

       public string type
       {
           get {
               // Both an unset field and an assigned null read back as "text"; any other string,
               // the empty string included, is returned unchanged.
               return this._type ?? "text";
           }
           set { this._type = value; }
       }
       public string inTag
       {
           get { return this._inTag; }
           set { this._inTag = value; }
       }
       public string style
       {
           get { return this._style; }
           set { this._style = value; }
       }
       public uint? min
       {
           get { return this._min; }
           set { this._min = value; }
       }
       public uint? max
       {
           get { return this._max; }
           set { this._max = value; }
       }
       public uint? maxLength
       {
           get { return this._maxLength; }
           set { this._maxLength = value; }
       }
       public string currencySuffix
       {
           get { return this._currencySuffix; }
           set { this._currencySuffix = value; }
       }
       public string currencyPrefix
       {
           get { return this._currencyPrefix; }
           set { this._currencyPrefix = value; }
       }
       public string decimalSymbol
       {
           get { return this._decimalSymbol; }
           set { this._decimalSymbol = value; }
       }
       public string groupSymbol
       {
           get { return this._groupSymbol; }
           set { this._groupSymbol = value; }
       }
       public int? precision
       {
           get { return this._precision; }
           set { this._precision = value; }
       }
       public Object items
       {
           get { return this._items; }   
           set { this._items = value; }
       }
       public string selected
       {
           get { return this._selected; }
           set { this._selected = value; }
       }
       public string url
       {
           get { return this._url; }
           set { this._url = value; }
       }
       public string recId
       {
           get { return this._recId; }
           set { this._recId = value; }
       }
       public string recText
       {
           get { return this._recText; }
           set { this._recText = value; }
       }
       public bool? required
       {
           get { return this._required; }
           set { this._required = value; }
       }
       public bool? checkInList
       {
           get { return this._checkInList; }
           set { this._checkInList = value; }
       }
       public bool? autoFormat
       {
           get { return this._autoFormat; }
           set { this._autoFormat = value; }
       }
    }
}
