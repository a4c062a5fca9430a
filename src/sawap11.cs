using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

public class sawapObject : System.ComponentModel.IDataErrorInfo
{
    public string Error => null!;

    public string this[string columnName]
    {
        get
        {
            List<ValidationResult> results = new List<ValidationResult>();
            object? value = this.GetType().GetProperty(columnName).GetValue(this);
            ValidationContext vc = new ValidationContext(this) { MemberName = columnName };
            var isValid = Validator.TryValidateProperty(value, vc, results);
            if (isValid) return null;
            return results.First().ErrorMessage;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
[System.Xml.Serialization.XmlRootAttribute("sawap-adatszolgaltatas", Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11", IsNullable=false)]
public class sawapadatszolgaltatas
    : sawapObject, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.DataAnnotations.IValidatableObject
{
    private Uzemelteto uzemeltetoField;

    private BerendezesUj[] ujberendezesekField;

    private BerendezesTorles[] torlendoberendezesekField;

    public Uzemelteto uzemelteto
    {
        get
        {
            return this.uzemeltetoField;
        }
        set
        {
            this.uzemeltetoField = value;
            this.RaisePropertyChanged("uzemelteto");
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("uj-berendezesek")]
    [System.Xml.Serialization.XmlArrayItemAttribute("berendezes", IsNullable=false)]
    public BerendezesUj[] ujberendezesek
    {
        get
        {
            return this.ujberendezesekField;
        }
        set
        {
            this.ujberendezesekField = value;
            this.RaisePropertyChanged("ujberendezesek");
        }
    }

    [System.Xml.Serialization.XmlArrayAttribute("torlendo-berendezesek")]
    [System.Xml.Serialization.XmlArrayItemAttribute("berendezes", IsNullable=false)]
    public BerendezesTorles[] torlendoberendezesek
    {
        get
        {
            return this.torlendoberendezesekField;
        }
        set
        {
            this.torlendoberendezesekField = value;
            this.RaisePropertyChanged("torlendoberendezesek");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        List<ValidationResult> errors = new List<ValidationResult>();
        List<string>? uj_total = null;
        List<string>? torlendo_total = null;
        if(this.ujberendezesek is not null)
        {
            uj_total = this.ujberendezesek.Select(b => b.azonosito?.ToLower()).Where(a => !string.IsNullOrEmpty(a)).ToList();
            var distinct_identifier_uj = uj_total.Distinct();
            if (uj_total.Count() != distinct_identifier_uj.Count())
            {
                
                errors.Add(new ValidationResult("Az azonosítóknak egyedinek kell lennük!",
                    new[] { "ujberendezesek", "azonosito" }));
            }
        }

        if (this.torlendoberendezesek is not null)
        {
            torlendo_total = this.torlendoberendezesek.Select(b => b.azonosito?.ToLower()).Where(a => !string.IsNullOrEmpty(a)).ToList();
            var distinct_identifier_torles = torlendo_total.Distinct();
            if (torlendo_total.Count() != distinct_identifier_torles.Count())
            {
                
                errors.Add(new ValidationResult("Az azonosítóknak egyedinek kell lennük!",
                    new[] { "torlendoberendezesek", "azonosito" }));
            }
        }
        if (uj_total is not null && torlendo_total is not null && uj_total.Any(i => torlendo_total.Contains(i)))
        {
            errors.Add(new ValidationResult("Az azonosítóknak egyedinek kell lennük!",
                new[] { "ujberendezesek", "torlendoberendezesek","azonosito"}));
        }

        return errors;
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public class Uzemelteto : sawapObject, System.ComponentModel.INotifyPropertyChanged
{
    private string nevField;

    private string adoszamField;

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.StringLength(int.MaxValue, MinimumLength=1, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string nev
    {
        get
        {
            return this.nevField;
        }
        set
        {
            this.nevField = value;
            this.RaisePropertyChanged("nev");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.StringLength(int.MaxValue, MinimumLength=1, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", 
        ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError), 
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string adoszam
    {
        get
        {
            return this.adoszamField;
        }
        set
        {
            this.adoszamField = value;
            this.RaisePropertyChanged("adoszam");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public class BerendezesTorles : sawapObject, System.ComponentModel.INotifyPropertyChanged
{
    private string azonositoField;

    private System.DateTime torlesdatumaField;

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "6-20 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(20, MinimumLength=6, ErrorMessage = "6-20 karakter")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError), 
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string azonosito
    {
        get
        {
            return this.azonositoField;
        }
        set
        {
            this.azonositoField = value;
            this.RaisePropertyChanged("azonosito");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("torles-datuma", DataType="date")]
    public System.DateTime torlesdatuma
    {
        get
        {
            return this.torlesdatumaField;
        }
        set
        {
            this.torlesdatumaField = value;
            this.RaisePropertyChanged("torlesdatuma");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public class EOV_Koordinata : sawapObject, System.ComponentModel.INotifyPropertyChanged
{
    private string xField;

    private string yField;

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Érték: 32000 - 384000")]
    [System.ComponentModel.DataAnnotations.Range(32000, 384000, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string x
    {
        get
        {
            return this.xField;
        }
        set
        {
            this.xField = value;
            this.RaisePropertyChanged("x");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Érték: 384000 - 960000")]
    [System.ComponentModel.DataAnnotations.Range(384000, 960000, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string y
    {
        get
        {
            return this.yField;
        }
        set
        {
            this.yField = value;
            this.RaisePropertyChanged("y");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public class KiepitesiCimAdatok : sawapObject, System.ComponentModel.INotifyPropertyChanged
{
    private string iranyitoszamField;

    private string telepulesField;

    private string cimField;

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Érték: 1000 - 9999")]
    [System.ComponentModel.DataAnnotations.Range(1000, 9999, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string iranyitoszam
    {
        get
        {
            return this.iranyitoszamField;
        }
        set
        {
            this.iranyitoszamField = value;
            this.RaisePropertyChanged("iranyitoszam");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "2 - 30 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength=2, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string telepules
    {
        get
        {
            return this.telepulesField;
        }
        set
        {
            this.telepulesField = value;
            this.RaisePropertyChanged("telepules");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "5 - 40 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength=5, ErrorMessage = "Kötelező")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string cim
    {
        get
        {
            return this.cimField;
        }
        set
        {
            this.cimField = value;
            this.RaisePropertyChanged("cim");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public class BerendezesUj
    : sawapObject, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.DataAnnotations.IValidatableObject
{
    private string azonositoField;

    private System.DateTime kiepitesdatumField;

    private KiepitesiCimAdatok cimadatField;

    private FoldteruletMinositese foldteruletField;

    private bool tobbszolgaltatoField;

    private bool termeszetoroksegvedelemField;

    private EOV_Koordinata eov_koordinataField;

    private KiepitesHelye kiepiteshelyeField;

    private string tengerszintfelettimagassagField;

    private double antennamagassagField;

    private TelepitesiOsztaly telepitesiosztalyField;

    private double eirpField;

    private string tipusField;

    private string berendezesterfogataField;

    private string berendezesszineField;

    private BerendezesTechnologia[] technologiaField;

    private BerendezesFrekvenciasav[] frekvenciaField;

    private object[] itemsField;

    private ItemsChoiceType[] itemsElementNameField;

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "6 - 20 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(20, MinimumLength=6, ErrorMessage = "6 - 20 karakter")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string azonosito
    {
        get
        {
            return this.azonositoField;
        }
        set
        {
            this.azonositoField = value;
            this.RaisePropertyChanged("azonosito");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("kiepites-datum", DataType="date")]
    public System.DateTime kiepitesdatum
    {
        get
        {
            return this.kiepitesdatumField;
        }
        set
        {
            this.kiepitesdatumField = value;
            this.RaisePropertyChanged("kiepitesdatum");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("cim-adat")]
    public KiepitesiCimAdatok cimadat
    {
        get
        {
            return this.cimadatField;
        }
        set
        {
            this.cimadatField = value;
            this.RaisePropertyChanged("cimadat");
        }
    }

    public FoldteruletMinositese foldterulet
    {
        get
        {
            return this.foldteruletField;
        }
        set
        {
            this.foldteruletField = value;
            this.RaisePropertyChanged("foldterulet");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("tobb-szolgaltato")]
    public bool tobbszolgaltato
    {
        get
        {
            return this.tobbszolgaltatoField;
        }
        set
        {
            this.tobbszolgaltatoField = value;
            this.RaisePropertyChanged("tobbszolgaltato");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("termeszet-orokseg-vedelem")]
    public bool termeszetoroksegvedelem
    {
        get
        {
            return this.termeszetoroksegvedelemField;
        }
        set
        {
            this.termeszetoroksegvedelemField = value;
            this.RaisePropertyChanged("termeszetoroksegvedelem");
        }
    }

    public EOV_Koordinata eov_koordinata
    {
        get
        {
            return this.eov_koordinataField;
        }
        set
        {
            this.eov_koordinataField = value;
            this.RaisePropertyChanged("eov_koordinata");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false,ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.requiredError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute("kiepites-helye")]
    public KiepitesHelye kiepiteshelye
    {
        get
        {
            return this.kiepiteshelyeField;
        }
        set
        {
            this.kiepiteshelyeField = value;
            this.RaisePropertyChanged("kiepiteshelye");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Érték: 0-2000")]
    [System.ComponentModel.DataAnnotations.Range(0, 2000, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute("tengerszint-feletti-magassag", DataType="integer")]
    public string tengerszintfelettimagassag
    {
        get
        {
            return this.tengerszintfelettimagassagField;
        }
        set
        {
            this.tengerszintfelettimagassagField = value;
            this.RaisePropertyChanged("tengerszintfelettimagassag");
        }
    }

    [System.ComponentModel.DataAnnotations.Range(1.0, 99.99, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute("antenna-magassag")]
    public double antennamagassag
    {
        get
        {
            return this.antennamagassagField;
        }
        set
        {
            this.antennamagassagField = value;
            this.RaisePropertyChanged("antennamagassag");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("telepitesi-osztaly")]
    public TelepitesiOsztaly telepitesiosztaly
    {
        get
        {
            return this.telepitesiosztalyField;
        }
        set
        {
            this.telepitesiosztalyField = value;
            this.RaisePropertyChanged("telepitesiosztaly");
            this.RaisePropertyChanged("eirp");
        }
    }

    [WpfApp1.EIRPValidator]
    [System.ComponentModel.DataAnnotations.Range(0.001, 10.0, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public double eirp
    {
        get
        {
            return this.eirpField;
        }
        set
        {
            this.eirpField = value;
            this.RaisePropertyChanged("eirp");
            
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "3 - 30 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength=3, ErrorMessage = "3 - 30 karakter")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    public string tipus
    {
        get
        {
            return this.tipusField;
        }
        set
        {
            this.tipusField = value;
            this.RaisePropertyChanged("tipus");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "Érték: 0 - 100")]
    [System.ComponentModel.DataAnnotations.Range(0, 100, ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.rangeError), ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute("berendezes-terfogata", DataType="nonNegativeInteger")]
    public string berendezesterfogata
    {
        get
        {
            return this.berendezesterfogataField;
        }
        set
        {
            this.berendezesterfogataField = value;
            this.RaisePropertyChanged("berendezesterfogata");
        }
    }

    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=false, ErrorMessage = "2 - 30 karakter")]
    [System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength=2, ErrorMessage = "2 - 30 karakter")]
    [System.ComponentModel.DataAnnotations.RegularExpression(@"\S.*\S|\S", ErrorMessageResourceName = nameof(WpfApp1.Properties.Resources.validStringError),
        ErrorMessageResourceType = typeof(WpfApp1.Properties.Resources))]
    [System.Xml.Serialization.XmlElementAttribute("berendezes-szine")]
    public string berendezesszine
    {
        get
        {
            return this.berendezesszineField;
        }
        set
        {
            this.berendezesszineField = value;
            this.RaisePropertyChanged("berendezesszine");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("technologia")]
    public BerendezesTechnologia[] technologia
    {
        get
        {
            return this.technologiaField;
        }
        set
        {
            this.technologiaField = value;
            this.RaisePropertyChanged("technologia");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("frekvencia")]
    public BerendezesFrekvenciasav[] frekvencia
    {
        get
        {
            return this.frekvenciaField;
        }
        set
        {
            this.frekvenciaField = value;
            this.RaisePropertyChanged("frekvencia");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("feltetelek-leirasa", typeof(string))]
    [System.Xml.Serialization.XmlElementAttribute("telepites-megfelel-a", typeof(bool))]
    [System.Xml.Serialization.XmlElementAttribute("telepites-megfelel-b", typeof(bool))]
    [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
    public object[] Items
    {
        get
        {
            return this.itemsField;
        }
        set
        {
            this.itemsField = value;
            this.RaisePropertyChanged("Items");
        }
    }

    [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public ItemsChoiceType[] ItemsElementName
    {
        get
        {
            return this.itemsElementNameField;
        }
        set
        {
            this.itemsElementNameField = value;
            this.RaisePropertyChanged("ItemsElementName");
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        List<ValidationResult> errors = new List<ValidationResult>();
        switch (this.telepitesiosztaly)
        {
            case TelepitesiOsztaly.E2:
                if(this.eirp > 2.0)
                {
                    errors.Add(new ValidationResult("E2 telepítési osztály esetében az EIPR 0.001 és 2.000 között lehet!",new[]{nameof(this.eirp)}));
                }

                break;
            case TelepitesiOsztaly.E10:
                if (this.eirp <= 2.0)
                {
                    errors.Add(new ValidationResult("E10 telepítési osztály esetében az EIPR 2.001 és 10.000 között lehet!", new[] { nameof(this.eirp) }));
                }
                break;
            default:
                break;
        }
        return errors;
    }

    protected void RaisePropertyChanged(string propertyName)
    {
        System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
        if ((propertyChanged != null))
        {
            propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public enum FoldteruletMinositese
{
    belterulet,

    kulterulet,

    zartkert,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public enum KiepitesHelye
{
    belteren,

    kulteren,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public enum TelepitesiOsztaly
{
    E2,

    E10,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public enum BerendezesTechnologia
{
    [System.Xml.Serialization.XmlEnumAttribute("4G")]
    Item4G,

    [System.Xml.Serialization.XmlEnumAttribute("5G")]
    Item5G,

    [System.Xml.Serialization.XmlEnumAttribute("6G")]
    Item6G,

    WIFI,

    WIMAX,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11")]
public enum BerendezesFrekvenciasav
{
    [System.Xml.Serialization.XmlEnumAttribute("450MHz")]
    Item450MHz,

    [System.Xml.Serialization.XmlEnumAttribute("700MHz")]
    Item700MHz,

    [System.Xml.Serialization.XmlEnumAttribute("800MHz")]
    Item800MHz,

    [System.Xml.Serialization.XmlEnumAttribute("900MHz")]
    Item900MHz,

    [System.Xml.Serialization.XmlEnumAttribute("1.8GHz")]
    Item18GHz,

    [System.Xml.Serialization.XmlEnumAttribute("2.1GHz")]
    Item21GHz,

    [System.Xml.Serialization.XmlEnumAttribute("2.4GHz")]
    Item24GHz,

    [System.Xml.Serialization.XmlEnumAttribute("2.6GHz")]
    Item26GHz,

    [System.Xml.Serialization.XmlEnumAttribute("3.5GHz")]
    Item35GHz,

    [System.Xml.Serialization.XmlEnumAttribute("3.6GHz")]
    Item36GHz,

    [System.Xml.Serialization.XmlEnumAttribute("5GHz")]
    Item5GHz,

    [System.Xml.Serialization.XmlEnumAttribute("6GHz")]
    Item6GHz,

    [System.Xml.Serialization.XmlEnumAttribute("6GHz+")]
    Item6GHz1,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://nmhh.hu/adatkapu/sawap_xml/1.11", IncludeInSchema=false)]
public enum ItemsChoiceType
{
    [System.Xml.Serialization.XmlEnumAttribute("feltetelek-leirasa")]
    feltetelekleirasa,

    [System.Xml.Serialization.XmlEnumAttribute("telepites-megfelel-a")]
    telepitesmegfelela,

    [System.Xml.Serialization.XmlEnumAttribute("telepites-megfelel-b")]
    telepitesmegfelelb,
}
