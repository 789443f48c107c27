/*
 * Maps a lookup reply to objects through XmlSerializer attributes: a successful root element holds
 * either a resultThongTinHgd element of eight text fields or an errorCode element with text
 * content, and each maps to its own class below. Deserializing a reply fills whichever child is
 * present and leaves the other property null, so a caller checks ResultThongTinHgd and ErrorCode
 * for null before reading them. No value is parsed or checked, and every field keeps the raw text
 * of its element.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
namespace TraCuuThongTinHgd {
/// <remarks/>
[System.Xml.Serialization.XmlRootAttribute(ElementName="resultThongTinHgd", Namespace="http://vendor.example/sms/generated/ws/ivan")]
public class ResultThongTinHgd {
    
    /// <summary>
    /// Every element of the result is declared in the same namespace as the resultThongTinHgd
    /// element itself, and XmlSerializer skips unknown elements by default, so a reply whose
    /// children carry another namespace leaves these fields null instead of failing.
    /// </summary>
    private string maSoField;
    
    private string hoTenField;
    
    private string gioiTinhField;
    
    /// <summary>
    /// ngaySinh and loaiNgaySinh are plain strings, so both arrive as separate raw values whatever
    /// their format, and nothing here relates one to the other.
    /// </summary>
    private string ngaySinhField;
    
    private string loaiNgaySinhField;
    
    private string maHoField;
    
    private string diaChiField;
    
    private string trangThaiField;
    
    /// <summary>
    /// ns2 is mapped as an attribute in the reserved namespace used for prefix declarations, so it
    /// binds to the ns2 prefix declaration on the element rather than to an ordinary data
    /// attribute.
    /// </summary>
    private string ns2Field;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="maSo", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string MaSo {
        get {
            return this.maSoField;
        }
        set {
            this.maSoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="hoTen", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string HoTen {
        get {
            return this.hoTenField;
        }
        set {
            this.hoTenField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="gioiTinh", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string GioiTinh {
        get {
            return this.gioiTinhField;
        }
        set {
            this.gioiTinhField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="ngaySinh", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string NgaySinh {
        get {
            return this.ngaySinhField;
        }
        set {
            this.ngaySinhField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="loaiNgaySinh", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string LoaiNgaySinh {
        get {
            return this.loaiNgaySinhField;
        }
        set {
            this.loaiNgaySinhField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="maHo", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string MaHo {
        get {
            return this.maHoField;
        }
        set {
            this.maHoField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="diaChi", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string DiaChi {
        get {
            return this.diaChiField;
        }
        set {
            this.diaChiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="trangThai", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public string TrangThai {
        get {
            return this.trangThaiField;
        }
        set {
            this.trangThaiField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ns2", Namespace="http://www.w3.org/2000/xmlns/")]
    public string Ns2 {
        get {
            return this.ns2Field;
        }
        set {
            this.ns2Field = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlRootAttribute(ElementName="errorCode", Namespace="http://response.register.soa/")]
public class ErrorCode {
    
    /// <summary>
    /// Xmlns is mapped as an attribute named xmlns with no namespace, the same name a
    /// default-namespace declaration uses, not as a data field.
    /// </summary>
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
        // XmlText binds the element's character content, so for an errorCode element whose content
        // is ABC, Text reads ABC.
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
    /// The element name and namespace here must match the ResultThongTinHgd declaration. If they
    /// differ, the child is skipped and this stays null.
    /// </summary>
    private ResultThongTinHgd resultThongTinHgdField;
    
    /// <summary>
    /// errorCode is a sibling of the payload, and no code here stops both or neither from being
    /// set, so the root element name alone does not tell a result from an error.
    /// </summary>
    private ErrorCode errorCodeField;
    
    private string xmlnsField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(ElementName="resultThongTinHgd", Namespace="http://vendor.example/sms/generated/ws/ivan")]
    public ResultThongTinHgd ResultThongTinHgd {
        get {
            return this.resultThongTinHgdField;
        }
        set {
            this.resultThongTinHgdField = value;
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
}
