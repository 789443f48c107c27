/*
 * Maps the reply to a maSoJalrero lookup through XmlSerializer attributes. A root element with no
 * namespace wraps a successful element, which in turn holds a dataThongTinHgd payload or an
 * errorCode element with text content. These classes sit in their own namespace, so they do not
 * clash with the same-named ErrorCode and Successful types of TraCuuThongTinHgd. Both ErrorCode
 * types map the same element and namespace.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
namespace TraCuuTtHgdByMaSoJalrero {
/// <remarks/>
[System.Xml.Serialization.XmlRootAttribute(ElementName="errorCode", Namespace="http://response.register.soa/")]
public class ErrorCode {
    
    private string xmlnsField;
    
    private string textField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
    public string Xmlns {
        get {
            return this.xmlnsField;
        }
        set {
            this.xmlnsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public string Text {
        get {
            return this.textField;
        }
        set {
            this.textField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlRootAttribute(ElementName="successful", Namespace="http://response.register.soa/")]
public class Successful {
    
    /// <summary>
    /// The payload element dataThongTinHgd is looked up in the same namespace as successful itself.
    /// In the TraCuuThongTinHgd version, the payload has a different namespace from its parent.
    /// </summary>
    private DataThongTinHgd dataThongTinHgdField;
    
    private ErrorCode errorCodeField;
    
    private string xmlnsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="dataThongTinHgd", Namespace="http://response.register.soa/")]
    public DataThongTinHgd DataThongTinHgd {
        get {
            return this.dataThongTinHgdField;
        }
        set {
            this.dataThongTinHgdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="errorCode", Namespace="http://response.register.soa/")]
    public ErrorCode ErrorCode {
        get {
            return this.errorCodeField;
        }
        set {
            this.errorCodeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="xmlns")]
    public string Xmlns {
        get {
            return this.xmlnsField;
        }
        set {
            this.xmlnsField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlRootAttribute(ElementName="TST_GetTraCuuTtHgdByMaSoJalreroResponse")]
public class TST_GetTraCuuTtHgdByMaSoJalreroResponse {
    
    /// <summary>
    /// XmlIgnore keeps LaoDongID out of the XML in both directions. It never comes from the reply
    /// and is only set in code.
    /// </summary>
    private string laoDongIDField;
    
    /// <summary>
    /// This stays null if the reply lacks a successful element in this namespace. A reply with a
    /// differently qualified child therefore yields a response object with every property empty.
    /// </summary>
    private Successful successfulField;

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
    [System.Xml.Serialization.XmlElementAttribute(ElementName="successful", Namespace="http://response.register.soa/")]
    public Successful Successful {
        get {
            return this.successfulField;
        }
        set {
            this.successfulField = value;
        }
    }
}
}
