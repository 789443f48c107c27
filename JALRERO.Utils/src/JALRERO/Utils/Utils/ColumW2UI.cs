/*
 * Holds the settings of one column as a mutable object: each public property reads and writes one
 * private field, and four of them fill in a default when their field is unset, so readers always
 * get a value for min, resizable, hideable and size. The constructor gives every new column its
 * own EditableW2UI, which callers reach and change through editable.
 */
using System;

namespace JALRERO.Utils.Utils
{
  public  class ColumW2UI
    {
      private int? _min;
      /// <summary>
      /// resizable and hideable expose a plain bool but store bool?, so an unset field reads as
      /// true; once assigned through the property the field cannot become null again, since the
      /// setter only takes a bool.
      /// </summary>
      private bool? _resizable;
      private bool? _hideable;
      private String _size;
      private int _indexOrder;
      private string _caption;
      private string _field;
      private int? _max;
      private string _gridMinWidth;
      private bool _hidden;
      private bool _sortable;
      private bool _searchable;
      private string _attr;
      private string _style;
      private string _render;
      private string _title;
      private bool _frozen;
      private bool _info;
      private EditableW2UI _editable;

      public ColumW2UI() 
      {
          // Created up front so editable is non-null on a fresh column; it stays that way unless a
          // caller assigns null to editable.
          this._editable = new EditableW2UI();
      }
      public int? min
      {
          // An unset field and an explicit null both read back as 100, so this int? getter never
          // yields null, e.g. min = null followed by a read of min returns 100.
          get { return this._min ?? 100; }
          set { this._min = value; }
      }
      public int? max
      {
          get { return this._max; }
          set { this._max = value; }
      }
      public string gridMinWidth
      {
          get { return this._gridMinWidth; }
          set { this._gridMinWidth = value; }
      }
      public bool hidden
      {
          get { return this._hidden; }
          set { this._hidden = value; }
      }
      public bool sortable
      {
          get { return this._sortable; }
          set { this._sortable = value; }
      }
      public bool searchable
      {
          get { return this._searchable; }
          set { this._searchable = value; }
      }
      public bool resizable
      {
          get { return this._resizable ?? true; }
          set { this._resizable = value; }
      }
      public bool hideable
      {
          get { return this._hideable ?? true; }
          set { this._hideable = value; }
      }
      public string attr
      {
          get { return this._attr; }
          set { this._attr = value; }
      }
      public string style
      {
          get { return this._style; }
          set { this._style = value; }
      }
      public string render
      {
          get { return this._render; }
          set { this._render = value; }
      }
      public string title
      {
          get { return this._title; }
          set { this._title = value; }
      }
      public bool frozen
      {
          get { return this._frozen; }
          set { this._frozen = value; }
      }
      public bool info
      {
          get { return this._info; }
          set { this._info = value; }
      }

      public EditableW2UI editable
      {
          get { return this._editable; }
          set { this._editable = value; }
      }
      public int indexOrder
      {
          get { return _indexOrder; }
          set { _indexOrder = value; }
      }
      public string caption
      {
          get { return _caption; }
          set { _caption = value; }
      }
      public string field
      {
          get { return _field; }
          set { _field = value; }
      }
      public String size
      {
          // Only null falls back to "100%"; an empty string is kept and returned as it is.
          get { return _size ?? "100%"; }
          set { _size = value; }
      }
    }
}
