using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;
namespace TraCuuTtHgdByMaSoJalrero {
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://request.register.soa/")]
public class TST_GetTraCuuTtHgdByMaSoJalrero_IN_TYPE : object, System.ComponentModel.INotifyPropertyChanged {
    
    private string laoDongIDField;
    
    private string maSoJalreroField;

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public string LaoDongID {
        get {
            return this.laoDongIDField;
        }
        set {
            this.laoDongIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string maSoJalrero {
        get {
            return this.maSoJalreroField;
        }
        set {
            this.maSoJalreroField = value;
            this.RaisePropertyChanged("maSoJalrero");
        }
    }
    
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    
    protected void RaisePropertyChanged(string propertyName) {
        System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null)) {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
}
