/*
 * Lets the user edit a sawapadatszolgaltatas document in a WPF window, shows its XML serialization
 * live, and checks that XML against the first XSD found in the working directory. The document is
 * the window's DataContext. The document, its uzemelteto and each list item send PropertyChanged
 * to Context_PropertyChanged, which reruns object-level checks and then UpdateXML, which
 * serializes, displays and schema-validates the result. Unsaved-change detection compares the
 * current serialization with a snapshot: EmptyXml for a new document, LastOpenedXml after an open
 * or save, chosen by lastIsOpened. Selection handlers on the lookup list views write enum values
 * back into the BerendezesUj selected in listView. Any object added to the document must be
 * subscribed to Context_PropertyChanged, or edits to it won't refresh the XML view.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;



namespace WpfApp1
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Each Value is a lowercase string; lvFoltder_SelectionChanged turns it into
        /// FoldteruletMinositese with a case-insensitive Enum.Parse, while
        /// listView_SelectionChanged matches it with an exact ToString comparison.
        /// </summary>
        public List<EnumListItem> FoldteruletLista { get; set; }

        /// <summary>
        /// Values are parsed into KiepitesHelye the same case-insensitive way, and matched back by
        /// exact string comparison.
        /// </summary>
        public List<EnumListItem> KiepitesHelyeLista { get; set; }

        /// <summary>
        /// Values are parsed into TelepitesiOsztaly; DisplayValue and Value are identical here.
        /// </summary>
        public List<EnumListItem> TelepitesiOsztalyLista { get; set; }

        /// <summary>
        /// Values are BerendezesTechnologia members, cast back directly in UpdateTechData and
        /// UpdateTechUI.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<EnumListItem> TechnologiaLista { get; set; }

        /// <summary>
        /// Values are BerendezesFrekvenciasav members; UpdateFrekData and UpdateFrekUI cast them
        /// back the same way.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<EnumListItem> FrekvenciaSavLista { get; set; }

        /// <summary>
        /// Maximizes the window when its designed Height does not fit the work area. For example,
        /// with a work area of 1040 and Height 1080, the window opens maximized; with Height 900 it
        /// keeps its size.
        /// </summary>
        public void SetDisplayMode()
        {
            var workAreaHeight = SystemParameters.WorkArea.Height;
            if (workAreaHeight <= Height) WindowState = WindowState.Maximized;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        /// <summary>
        /// Text colours for xml_view and xml_errors, chosen by ValidateXML according to the
        /// validation outcome.
        /// </summary>
        private SolidColorBrush color_green = new SolidColorBrush(Colors.Green);
        private SolidColorBrush color_red = new SolidColorBrush(Colors.Red);

        /// <summary>
        /// Serialization of a freshly created document. HasChanges compares against it while
        /// lastIsOpened is false; UpdateXML fills it if it is still empty.
        /// </summary>
        private string EmptyXml = String.Empty;
        /// <summary>
        /// Serialization taken right after a successful open or save, used as the baseline while
        /// lastIsOpened is true.
        /// </summary>
        private string LastOpenedXml = String.Empty;
        /// <summary>
        /// Title prefix with the assembly's major and minor version; the CurrentFilename setter
        /// appends the file name to it.
        /// </summary>
        private string TitleBase = String.Empty;

        /// <summary>
        /// The order of steps matters here. The lookup lists and their ItemsSource must exist
        /// before CreateNew, which clears the selectors. _setting must be built, or
        /// ValidationBlocked set, before the first UpdateXML, because ValidateXML reads _setting.
        /// EmptyXml is captured once DataContext holds the new document.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            var v = Assembly.GetExecutingAssembly().GetName().Version;
            TitleBase = string.Format("SAWAP adatkitöltő V{0}.{1}", v.Major, v.Minor);
            Title = TitleBase;
            SetDisplayMode();

            FoldteruletLista = new List<EnumListItem>();
            FoldteruletLista.Add(new EnumListItem { DisplayValue = "Belterület", Value = "belterulet" });
            FoldteruletLista.Add(new EnumListItem { DisplayValue = "Külterület", Value = "kulterulet" });
            FoldteruletLista.Add(new EnumListItem { DisplayValue = "Zártkert", Value = "zartkert" });
            lvFoltder.ItemsSource = FoldteruletLista;

            KiepitesHelyeLista = new List<EnumListItem>();
            KiepitesHelyeLista.Add(new EnumListItem { DisplayValue = "Beltéren", Value = "belteren" });
            KiepitesHelyeLista.Add(new EnumListItem { DisplayValue = "Kültéren", Value = "kulteren" });
            lvKiepites.ItemsSource = KiepitesHelyeLista;

            TelepitesiOsztalyLista = new List<EnumListItem>();
            TelepitesiOsztalyLista.Add(new EnumListItem { DisplayValue = "E2", Value = "E2" });
            TelepitesiOsztalyLista.Add(new EnumListItem { DisplayValue = "E10", Value = "E10" });
            lvTelepitesiOsztaly.ItemsSource = TelepitesiOsztalyLista;

            TechnologiaLista = new System.Collections.ObjectModel.ObservableCollection<EnumListItem>();
            TechnologiaLista.Add(new EnumListItem { DisplayValue = "4G", Value = BerendezesTechnologia.Item4G });
            TechnologiaLista.Add(new EnumListItem { DisplayValue = "5G", Value = BerendezesTechnologia.Item5G });
            TechnologiaLista.Add(new EnumListItem { DisplayValue = "6G", Value = BerendezesTechnologia.Item6G });
            TechnologiaLista.Add(new EnumListItem { DisplayValue = "WIFI", Value = BerendezesTechnologia.WIFI });
            TechnologiaLista.Add(new EnumListItem { DisplayValue = "WIMAX (stb)", Value = BerendezesTechnologia.WIMAX });

            FrekvenciaSavLista = new System.Collections.ObjectModel.ObservableCollection<EnumListItem>();
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "450 MHz", Value = BerendezesFrekvenciasav.Item450MHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "700 MHz", Value = BerendezesFrekvenciasav.Item700MHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "800 MHz", Value = BerendezesFrekvenciasav.Item800MHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "900 MHz", Value = BerendezesFrekvenciasav.Item900MHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "1.8 GHz", Value = BerendezesFrekvenciasav.Item18GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "2.1 GHz", Value = BerendezesFrekvenciasav.Item21GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "2.4 GHz", Value = BerendezesFrekvenciasav.Item24GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "2.6 GHz", Value = BerendezesFrekvenciasav.Item26GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "3.5 GHz", Value = BerendezesFrekvenciasav.Item35GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "3.6 GHz", Value = BerendezesFrekvenciasav.Item36GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "5 GHz", Value = BerendezesFrekvenciasav.Item5GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "6 GHz", Value = BerendezesFrekvenciasav.Item6GHz });
            FrekvenciaSavLista.Add(new EnumListItem { DisplayValue = "6 GHz+", Value = BerendezesFrekvenciasav.Item6GHz1 });
            // The two ObservableCollections get no ItemsSource here; raising PropertyChanged lets
            // anything bound to these property names read them.
            RaisePropertyChanged("TechnologiaLista");
            RaisePropertyChanged("FrekvenciaSavLista");

            // CreateNew returns an empty document already subscribed to Context_PropertyChanged.
            DataContext = CreateNew();



            try
            {
                // The search is relative to the process's current directory. Directory.GetFiles
                // does not promise an order, so with several matches the one used is whichever
                // comes first.
                string[] xsds = Directory.GetFiles(".", "*.xsd");
                string xsd_file = "";
                switch (xsds.Length)
                {
                    case 0:
                        MessageBox.Show("A program könytárában nem található XSD állomány.\r\n"+
                            "Az XSD lap ellenőrzése ki lesz kapcsolva.",
                            "XSD állomány",
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                        // A bare Exception only signals "no schema" and jumps to the catch. The
                        // catch recognises it by exact type, so no second message appears.
                        throw new Exception();
                    case 1:
                        xsd_file = xsds[0];
                        break;
                    default:
                        xsd_file = xsds[0];
                        MessageBox.Show("A program könytárában több XSD állomány található.\r\n" +
                            "Az ellenőrzéshez használt XSD: " + xsd_file,
                                        "XSD állomány",
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Information);
                        break;
                }

                string xsd = File.ReadAllText(xsd_file);
                // The schema text is read through a UTF-8 in-memory stream created by
                // StringToStream.
                XmlReader xmlReader = XmlReader.Create(StringToStream(xsd));
                _setting = new XmlReaderSettings();
                // A null namespace argument makes the schema set use the schema's own
                // targetNamespace.
                _setting.Schemas.Add(null, xmlReader);
                _setting.ValidationType = ValidationType.Schema;
            }
            catch (Exception ex) 
            {
                // The exact type comparison keeps only the deliberate bare Exception silent.
                // Derived exceptions such as IO or schema errors show their innermost message as a
                // warning.
                if (ex.GetType() != typeof(Exception))
                    MessageBox.Show(ex.GetBaseException().Message + "\r\nAz XSD lap ellenőrzése ki lesz kapcsolva.", "XSD állomány", MessageBoxButton.OK, MessageBoxImage.Warning);
                // Schema checking is switched off for the window's lifetime: ValidateXML returns
                // at once, and both status labels are hidden.
                ValidationBlocked = true;
                HasErrorLabel.Visibility = Visibility.Collapsed;
                NoErrorLabel.Visibility = Visibility.Collapsed;
            }

            // Taken before UpdateXML, so the first UpdateXML leaves EmptyXml alone unless this
            // serialization returned an empty string.
            EmptyXml = Serialize();
            UpdateXML();

            // Going through the setter gives the window its default title suffix.
            CurrentFilename = "";
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged Members

        #region Properties

        /// <summary>
        /// Copies the handler to a local first, so a subscriber removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eh = PropertyChanged;
            if (eh != null)
            {
                eh(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Properties

        /// <summary>
        /// Reports SelectedTechnologiaLista and HasDocChanges as changed. Reading HasDocChanges
        /// re-serializes the document.
        /// </summary>
        private void SelectedTechnologiaLista_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("SelectedTechnologiaLista");
            RaisePropertyChanged("HasDocChanges");
        }

        /// <summary>
        /// Also called directly with null arguments before a file is loaded, purely to raise these
        /// notifications.
        /// </summary>
        private void TechnologiaLista_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged("TechnologiaLista");
            RaisePropertyChanged("HasDocChanges");
        }

        /// <summary>
        /// Any textual difference from the active baseline counts as a change. Example: a new
        /// document serializes equal to EmptyXml; after one field is typed the strings differ and
        /// this returns true. Because both sides come from Serialize, formatting in the original
        /// file is irrelevant.
        /// </summary>
        private bool HasChanges()
        {
            string cur = Serialize();
            if(lastIsOpened) { return cur != LastOpenedXml; } 
            else { return cur != EmptyXml; }
        }

        /// <summary>
        /// Chooses the baseline for HasChanges. It becomes true after a successful open or save,
        /// and false again after New.
        /// </summary>
        bool lastIsOpened = false;

        private string _CurrentFilename;

        /// <summary>
        /// Keeps only the file-name part, so the save dialog later proposes just the name, without
        /// the original folder.
        /// </summary>
        public string CurrentFilename
        {
            get { return _CurrentFilename; }

            private set
            {
                _CurrentFilename = Path.GetFileName(value);
                // An empty name gives the title a default file-name suffix instead of a bare
                // separator.
                if (_CurrentFilename=="") { Title = TitleBase+" - SAWAP.XML"; }
                else Title = TitleBase + " - " + _CurrentFilename;
            }
        }

        /// <summary>
        /// Each read performs a full serialization through HasChanges.
        /// </summary>
        public bool HasDocChanges
        {
            get { return HasChanges(); }
        }

        /// <summary>
        /// If there are unsaved edits, Yes runs the save dialog. When changes still remain
        /// afterwards (dialog cancelled or write failed), the reset is abandoned. None and OK
        /// cannot normally come from a Yes/No/Cancel box but are handled like Cancel.
        /// </summary>
        private void Button_menu_Uj_Click(object sender, RoutedEventArgs e)
        {
            if (HasChanges()) 
            {
                var r = MessageBox.Show("Menti a változtatásokat?","Változások mentése", MessageBoxButton.YesNoCancel);
                switch (r)
                {
                    case MessageBoxResult.None: return;
                    case MessageBoxResult.OK: return;
                    case MessageBoxResult.Cancel: return;
                    case MessageBoxResult.Yes: Button_menu_save_Click(null, null); if (HasChanges()) return; break;
                    case MessageBoxResult.No: break;
                }
            }
            // The new document replaces the old one. The full-object check and XML refresh clear
            // leftover error markers, and lastIsOpened is reset so EmptyXml becomes the baseline
            // again.
            DataContext = CreateNew();
            ValidateFullObject();
            UpdateXML();
            lastIsOpened = false;
            CurrentFilename = "";
        }

        private void Button_menu_Open_Click(object sender, RoutedEventArgs e)
        {
            if (HasChanges())
            {
                var r = MessageBox.Show("Menti a változtatásokat?", "Változások mentése", MessageBoxButton.YesNoCancel);
                switch (r)
                {
                    case MessageBoxResult.None: return;
                    case MessageBoxResult.OK: return;
                    case MessageBoxResult.Cancel: return;
                    case MessageBoxResult.Yes: Button_menu_save_Click(null, null); if (HasChanges()) return; break;
                    case MessageBoxResult.No: break;
                }
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML fájlok (*.xml)|*.xml|Minden fájl (*.*)|*.*";
            if (openFileDialog.ShowDialog() == true)
            {
                try
                {
                    // With detection enabled, a byte-order mark in the file decides the encoding.
                    using (StreamReader sr = new StreamReader(openFileDialog.FileName, true))
                    {
                        TechnologiaLista_CollectionChanged(null, null);

                        string txt = sr.ReadToEnd();
                        var page = Deserialize(txt);
                        // Deserialized objects carry no handlers, so the root, uzemelteto and each
                        // item with its cimadat and eov_koordinata are subscribed by hand.
                        // Otherwise edits to them would not refresh the XML view.
                        page.PropertyChanged += Context_PropertyChanged;
                        page.uzemelteto.PropertyChanged += Context_PropertyChanged;
                        if(page.ujberendezesek != null) 
                        {
                            foreach (var item in  page.ujberendezesek)
                            {
                                item.PropertyChanged += Context_PropertyChanged;
                                item.cimadat.PropertyChanged += Context_PropertyChanged;
                                item.eov_koordinata.PropertyChanged += Context_PropertyChanged;
                            }
                        }
                        if (page.torlendoberendezesek != null)
                        {
                            foreach (var item in page.torlendoberendezesek)
                            {
                                item.PropertyChanged += Context_PropertyChanged;
                            }
                        }

                        // Assigning DataContext rebinds the whole window to the loaded document.
                        DataContext = page;

                        ValidateFullObject();
                        Context_PropertyChanged(null, null);
                        // The snapshot is taken after loading and refreshing, so HasChanges is
                        // false right after opening, even if the file's formatting differs from
                        // the serializer's.
                        LastOpenedXml = Serialize();
                        lastIsOpened = true;
                        CurrentFilename = openFileDialog.FileName;
                    }
                }
                catch (Exception ex)
                {
                    // Deserialization wraps XML errors, so the innermost exception carries the
                    // readable cause.
                    MessageBox.Show(ex.GetBaseException().Message);
                }
            }
        }

        /// <summary>
        /// Called by model events and directly with null arguments. Only the four listed property
        /// names trigger the DataAnnotations check that colours the item lists. hasObjectError is
        /// then rebuilt from scratch: reset, set by CustomValidate for an invalid new item, and set
        /// when both lists together hold no items. Examples: uj null and torlendo length 0 give sum
        /// 0 and an error; uj 2 and torlendo null give 2 and no error. UpdateXML then combines this
        /// flag with the schema result.
        /// </summary>
        private void Context_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e != null)
            {
                if (e.PropertyName == "torlendoberendezesek" ||
                    e.PropertyName == "eirp" ||
                    e.PropertyName == "telepitesiosztaly" ||
                    e.PropertyName == "azonosito")
                {
                    ValidateFullObject();
                }
            }
            if (DataContext != null)
            {
                hasObjectError = false;
                CustomValidate();
                // The as-cast expects DataContext to be a sawapadatszolgaltatas, which CreateNew
                // and the open handler guarantee.
                int? uj = (DataContext as sawapadatszolgaltatas).ujberendezesek?.Length;
                int? torlendo = (DataContext as sawapadatszolgaltatas).torlendoberendezesek?.Length;
                int sum = 0;
                if (uj != null) sum += uj.Value;
                if (torlendo != null) sum += torlendo.Value;
                if (sum == 0) { hasObjectError = true; }
            }

            UpdateXML();
        }

        /// <summary>
        /// The overload without validateAllProperties checks only required properties among
        /// property attributes, plus type-level validation. Errors are matched by member name to
        /// tint the matching list pale red and show its label. Hidden rather than Collapsed keeps
        /// the layout stable.
        /// </summary>
        private void ValidateFullObject()
        {
            ValidationContext context = new ValidationContext(DataContext);
            List<System.ComponentModel.DataAnnotations.ValidationResult> results = new List<System.ComponentModel.DataAnnotations.ValidationResult>();
            Validator.TryValidateObject(DataContext, context, results);

            // torlendo berendezesek

            if (results.Any(i => i.MemberNames.Contains("torlendoberendezesek")))
            {
                lvTorlendo.Background = new SolidColorBrush(Color.FromRgb(255, 227, 227));
                torlendoLabel.Visibility = Visibility.Visible;
            }
            else
            {
                lvTorlendo.Background = new SolidColorBrush(Colors.White);
                torlendoLabel.Visibility = Visibility.Hidden;
            }

            // uj berendezesek

            if (results.Any(i => i.MemberNames.Contains("ujberendezesek")))
            {
                listView.Background = new SolidColorBrush(Color.FromRgb(255, 227, 227));
                ujErrorLabel.Visibility = Visibility.Visible;
            }
            else
            {
                listView.Background = new SolidColorBrush(Colors.White);
                ujErrorLabel.Visibility = Visibility.Hidden;
            }
        }

        private void CheckUniqueness()
        {

        }

        /// <summary>
        /// Opened or saved documents propose the current name; new ones propose a timestamp in
        /// yyyyMMdd_HHmmss form followed by _sawap.xml.
        /// </summary>
        private void Button_menu_save_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML fájlok (*.xml)|*.xml|Minden fájl (*.*)|*.*";
            sfd.DefaultExt = "xml";
            sfd.AddExtension = true;
            if (lastIsOpened) { sfd.FileName = CurrentFilename; }
            else sfd.FileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_sawap.xml";
            if (sfd.ShowDialog() == true)
            {
                try
                {
                    string xml = Serialize();
                    // Serialize returns an empty string on any failure; this turns that into a
                    // visible error instead of writing an empty file.
                    if (xml == "") throw new InvalidOperationException("Az adatokból nem készíthető XML.");
                    // Encoding.UTF8 makes File.WriteAllText write a byte-order mark before the
                    // XML.
                    File.WriteAllText(sfd.FileName, xml, Encoding.UTF8);
                    // The saved text becomes the new baseline, so HasChanges is false until the
                    // next edit.
                    lastIsOpened = true;
                    LastOpenedXml = xml;
                    CurrentFilename = Path.GetFileName( sfd.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.GetBaseException().Message);
                }
            }
        }

        /// <summary>
        /// Clears the three single-choice selectors, so values from a previously selected item are
        /// not left visible. Callers assign the result to DataContext.
        /// </summary>
        public sawapadatszolgaltatas CreateNew()
        {
            sawapadatszolgaltatas data = new sawapadatszolgaltatas();
            data.uzemelteto = new Uzemelteto();
            data.uzemelteto.PropertyChanged += Context_PropertyChanged;
            data.PropertyChanged += Context_PropertyChanged;
            lvFoltder.SelectedItem = null;
            lvKiepites.SelectedItem = null;
            lvTelepitesiOsztaly.SelectedItem = null;
            return data;
        }

        /// <summary>
        /// Serializes the current data context into an XML string with UTF8 encoding.
        /// </summary>
        private string Serialize() 
        {
            // Stays empty when serialization throws. Callers treat an empty string as failure, and
            // ValidateXML fails to load it.
            string str = "";
            try
            {
                XmlSerializer s = new XmlSerializer(typeof(sawapadatszolgaltatas));
                XmlWriterSettings settings = new XmlWriterSettings()
                {
                    Indent = true,
                    Encoding = new UTF8Encoding(false)
                };
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(ms, settings))
                    {
                        s.Serialize(writer, DataContext);
                        // The buffer is read before the writer is disposed, so this relies on the
                        // serializer having flushed the writer.
                        var buffer = ms.ToArray();
                        str = UTF8Encoding.UTF8.GetString(buffer);
                    }
                }
            }
            catch (Exception)
            {
            }
            return str;
        }

        /// <summary>
        /// Runs BerendezesUj.Validate on each new item, using a context built for the root
        /// document. It stops at the first item that returns any result. It only ever sets
        /// hasObjectError to true; resetting it is Context_PropertyChanged's job.
        /// </summary>
        private void CustomValidate()
        {
            var data = (sawapadatszolgaltatas)DataContext;
            ValidationContext context = new ValidationContext(data);

            if (data.ujberendezesek != null)
            {
                foreach (var ber in data.ujberendezesek)
                {
                    if (ber.Validate(context).Count() > 0) { hasObjectError = true; return; }
                }
            }
        }

        /// <summary>
        /// Exceptions are not caught here; the open handler reports them.
        /// </summary>
        private sawapadatszolgaltatas Deserialize(string xml)
        {
            XmlSerializer s = new XmlSerializer(typeof(sawapadatszolgaltatas));
            StringReader stringReader = new StringReader(xml);
            return (sawapadatszolgaltatas)s.Deserialize(stringReader);
        }

        /// <summary>
        /// Notifies HasDocChanges first so bound indicators refresh, then shows and validates the
        /// same serialization. EmptyXml is filled only if the constructor's capture produced
        /// nothing.
        /// </summary>
        private void UpdateXML()
        {
            RaisePropertyChanged("HasDocChanges");
            string xml = Serialize();
            xml_view.Text = xml;
            if (EmptyXml == String.Empty)
            {
                EmptyXml = xml;
            }
            ValidateXML(xml);
        }


        /// <summary>
        /// Backing field for HasError.
        /// </summary>
        private bool _HasError;

        public bool HasError
        {
            get { return _HasError; }

            // The two labels are mutually exclusive: exactly one is visible after each assignment.
            set
            {
                _HasError = value;
                HasErrorLabel.Visibility = (!this._HasError) ? Visibility.Collapsed : Visibility.Visible;
                NoErrorLabel.Visibility = (!this._HasError) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Set permanently when no schema could be loaded, and set temporarily by
        /// listView_SelectionChanged while it fills the editors.
        /// </summary>
        public bool ValidationBlocked { get; set; }

        /// <summary>
        /// Loads the text into an XmlDocument carrying the schemas and collects each validation
        /// message followed by a blank line. The overall error state also includes hasObjectError,
        /// so an object-level error alone shows red with an empty message list. A load failure,
        /// such as an empty string, goes to the catch, which leaves xml_view's colour unchanged.
        /// </summary>
        private void ValidateXML(string str)
        {
            if (ValidationBlocked) return;
            try
            {
                bool hasError = false;

                XmlDocument doc = new XmlDocument();
                doc.Schemas.Add(_setting.Schemas);
                doc.LoadXml(str);

                StringBuilder sb = new StringBuilder();

                doc.Validate((o, e) =>
                {
                    sb.AppendLine(e.Message);
                    sb.AppendLine();
                    hasError = true;
                });
                HasError = hasError || hasObjectError;
                if (HasError)
                {
                    xml_errors.Text = sb.ToString();
                    xml_errors.Foreground = color_red;
                    xml_view.Foreground = color_red;
                }
                else
                {
                    xml_errors.Text = "Az XML érvényes.";
                    xml_errors.Foreground = color_green;
                    xml_view.Foreground = color_green;
                }

            }
            catch (Exception ex)
            {
                HasError = true;
                xml_errors.Text = ex.GetBaseException().Message;
                xml_errors.Foreground = color_red;
            }
        }

        static void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    Console.WriteLine("Error: {0}", e.Message);
                    break;
                case XmlSeverityType.Warning:
                    Console.WriteLine("Warning {0}", e.Message);
                    break;
            }
        }

        /// <summary>
        /// Holds the loaded schema set. It is only read by ValidateXML, which returns early
        /// whenever ValidationBlocked is set.
        /// </summary>
        public XmlReaderSettings _setting;

        /// <summary>
        /// Encodes the string as UTF-8 bytes in a fresh memory stream owned by the caller.
        /// </summary>
        private System.IO.Stream StringToStream(string s)
        {
            return new System.IO.MemoryStream(UTF8Encoding.UTF8.GetBytes(s));
        }

        /// <summary>
        /// Copies the newly selected item's values into the editor controls. Those controls' change
        /// handlers write back into the item and refresh the XML, so schema validation is blocked
        /// meanwhile, and the previous flag is restored afterwards so a permanent block survives.
        /// One ItemsElementName entry selects option A. Two entries select option B and show
        /// Items[1] as the condition text. Setting that text fires tbFeltetelLeiras_TextChanged,
        /// which writes the same value back. Exceptions are swallowed so a partially filled editor
        /// still ends with a single UpdateXML.
        /// </summary>
        private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            bool blocked = ValidationBlocked;
            ValidationBlocked = true;
            try
            {
                if (listView.SelectedItem != null)
                {
                    BerendezesUj ber = (BerendezesUj)listView.SelectedItem;

                    lvFoltder.SelectedItem = FoldteruletLista.SingleOrDefault(i => i.Value.ToString() == ber.foldterulet.ToString());
                    lvKiepites.SelectedItem = KiepitesHelyeLista.SingleOrDefault(i => i.Value.ToString() == ber.kiepiteshelye.ToString());
                    lvTelepitesiOsztaly.SelectedItem = TelepitesiOsztalyLista.SingleOrDefault(i => i.Value.ToString() == ber.telepitesiosztaly.ToString());
                    if (ber.ItemsElementName != null)
                    {
                        if (ber.ItemsElementName.Length == 1) { rbMegfelelA.IsChecked = true; }
                        if (ber.ItemsElementName.Length == 2)
                        {
                            if (ber.Items != null && ber.Items.Length == 2)
                            {
                                tbFeltetelLeiras.Visibility = Visibility.Visible;
                                tbFeltetelLeiras.Text = ber.Items[1].ToString();
                            }
                            else
                            {
                                tbFeltetelLeiras.Visibility = Visibility.Collapsed;
                            }
                            rbMegfelelB.IsChecked = true;
                        }
                    }
                    UpdateTechUI(ber.technologia);
                    UpdateFrekUI(ber.frekvencia);
                }
            }
            catch (Exception)
            {
            }
            ValidationBlocked = blocked;
            UpdateXML();
            // The editors stay disabled unless a new item is selected, so their handlers have a
            // target.
            UjBerendezesEditor.IsEnabled = listView.SelectedItem != null;
            UjBerendezesCimEditor.IsEnabled = listView.SelectedItem != null;
        }

        private void lvTech_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateTechData();
        }

        private void lvFrek_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateFrekData();
        }

        /// <summary>
        /// Rebuilds the selected item's technologia array from every entry currently selected in
        /// lvTech, in the list's selection order, then refreshes the XML. It does nothing when no
        /// item is selected.
        /// </summary>
        private void UpdateTechData()
        {
            try
            {
                if (listView.SelectedItem == null) return;
                List<BerendezesTechnologia> results = new List<BerendezesTechnologia>();
                foreach (EnumListItem item in lvTech.SelectedItems)
                {
                    results.Add((BerendezesTechnologia)item.Value);
                }
                ((BerendezesUj)listView.SelectedItem).technologia = results.ToArray();
                UpdateXML();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If lvTech raises SelectionChanged while this runs, UpdateTechData rewrites technologia
        /// from the partial selection. Because items is the array read before clearing, the loop
        /// still restores the full set. Example: [4G,5G] may pass through [] and [4G] before ending
        /// as [4G,5G].
        /// </summary>
        private void UpdateTechUI(BerendezesTechnologia[] items)
        {
            try
            {
                lvTech.SelectedItems.Clear();
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        var query = TechnologiaLista.SingleOrDefault(f => (BerendezesTechnologia)f.Value == item);
                        lvTech.SelectedItems.Add(query);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as UpdateTechData, for frekvencia and lvFrek.
        /// </summary>
        private void UpdateFrekData()
        {
            try
            {
                if (listView.SelectedItem == null) return;

                List<BerendezesFrekvenciasav> results = new List<BerendezesFrekvenciasav>();
                foreach (EnumListItem item in lvFrek.SelectedItems)
                {
                    results.Add((BerendezesFrekvenciasav)item.Value);
                }
                ((BerendezesUj)listView.SelectedItem).frekvencia = results.ToArray();
                UpdateXML();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as UpdateTechUI; items is the frekvencia array read before the selection is
        /// cleared.
        /// </summary>
        private void UpdateFrekUI(BerendezesFrekvenciasav[] items)
        {
            try
            {
                lvFrek.SelectedItems.Clear();
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        var query = FrekvenciaSavLista.SingleOrDefault(f => (BerendezesFrekvenciasav)f.Value == item);
                        lvFrek.SelectedItems.Add(query);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The array is replaced rather than modified in place, so the document's property setter
        /// runs for the change. The new item gets empty address and coordinate objects, today's
        /// date, and handlers on all three objects.
        /// </summary>
        private void Button_Click_berendezes_uj(object sender, RoutedEventArgs e)
        {
            List<BerendezesUj> list;
            sawapadatszolgaltatas data = (sawapadatszolgaltatas)DataContext;
            if (data.ujberendezesek == null) { list = new List<BerendezesUj>(); }
            else list = data.ujberendezesek.ToList();

            var ber = new BerendezesUj()
            {
                cimadat = new KiepitesiCimAdatok(),
                eov_koordinata = new EOV_Koordinata(),
                kiepitesdatum = DateTime.Today,
            };
            
            ber.PropertyChanged += Context_PropertyChanged;
            ber.cimadat.PropertyChanged += Context_PropertyChanged;
            ber.eov_koordinata.PropertyChanged += Context_PropertyChanged;
            list.Add(ber);
            // Assigning the property, not mutating the array, is what lets bindings and
            // Context_PropertyChanged see the new item.
            data.ujberendezesek = list.ToArray();
        }

        /// <summary>
        /// The item comes from the clicked button's DataContext, i.e. the row it sits in. An
        /// emptied list is stored as null, the same state as before any item was added. A null list
        /// makes ToList throw, which is swallowed.
        /// </summary>
        private void BerendezesRemove(object sender, RoutedEventArgs e)
        {
            try
            {
                BerendezesUj ber = (BerendezesUj)((Button)e.Source).DataContext;
                List<BerendezesUj> list = ((sawapadatszolgaltatas)this.DataContext).ujberendezesek.ToList();
                list.Remove(ber);
                if (list.Count == 0) ((sawapadatszolgaltatas)this.DataContext).ujberendezesek = null;
                else ((sawapadatszolgaltatas)this.DataContext).ujberendezesek = list.ToArray();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the selected item. cimadat, eov_koordinata and Items get fresh objects, so
        /// editing the copy's address, coordinates or condition text (Items[1] is written in place)
        /// leaves the original alone. The frekvencia, technologia and ItemsElementName arrays are
        /// shared, but the editors always replace these arrays rather than altering their elements.
        /// </summary>
        private void Button_Click_UjBerendezesClone(object sender, RoutedEventArgs e)
        {
            if (listView.SelectedItem != null)
            {
                var newItem = new BerendezesUj();
                var obj = (BerendezesUj)listView.SelectedItem;
                newItem.cimadat = new KiepitesiCimAdatok()
                {
                    cim = obj.cimadat.cim,
                    iranyitoszam = obj.cimadat.iranyitoszam,
                    telepules = obj.cimadat.telepules
                };
                newItem.eov_koordinata = new EOV_Koordinata()
                {
                    x = obj.eov_koordinata.x,
                    y = obj.eov_koordinata.y
                };
                newItem.antennamagassag = obj.antennamagassag;
                newItem.berendezesszine = obj.berendezesszine;
                newItem.berendezesterfogata = obj.berendezesterfogata;
                newItem.eirp = obj.eirp;
                newItem.foldterulet = obj.foldterulet;
                newItem.frekvencia = obj.frekvencia;
                newItem.Items = obj.Items?.ToArray();
                newItem.ItemsElementName = obj.ItemsElementName;
                newItem.kiepitesdatum = obj.kiepitesdatum;
                newItem.kiepiteshelye = obj.kiepiteshelye;
                newItem.technologia = obj.technologia;
                newItem.telepitesiosztaly = obj.telepitesiosztaly;
                newItem.tengerszintfelettimagassag = obj.tengerszintfelettimagassag;
                newItem.termeszetoroksegvedelem = obj.termeszetoroksegvedelem;
                newItem.tipus = obj.tipus;
                newItem.tobbszolgaltato = obj.tobbszolgaltato;

                // Subscribing the copy and its nested objects keeps its edits flowing into the XML
                // view like any other item.
                var l = ((sawapadatszolgaltatas)this.DataContext).ujberendezesek.ToList();
                newItem.PropertyChanged += Context_PropertyChanged;
                newItem.cimadat.PropertyChanged += Context_PropertyChanged;
                newItem.eov_koordinata.PropertyChanged += Context_PropertyChanged;
                l.Add(newItem);

                ((sawapadatszolgaltatas)this.DataContext).ujberendezesek = l.ToArray();
            }
        }

        /// <summary>
        /// Clearing the selection (as CreateNew does) leaves AddedItems empty; indexing it throws,
        /// and the swallowed exception leaves the item unchanged. Enum.Parse with ignoreCase
        /// matches the lowercase Value to the enum member by name.
        /// </summary>
        private void lvFoltder_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                string txt = ((EnumListItem)e.AddedItems[0]).Value.ToString();
                if (listView.SelectedItem != null)
                {
                    ((BerendezesUj)listView.SelectedItem).foldterulet = (FoldteruletMinositese)System.Enum.Parse(typeof(FoldteruletMinositese), txt, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern as lvFoltder_SelectionChanged, targeting kiepiteshelye.
        /// </summary>
        private void lvKiepites_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                string txt = ((EnumListItem)e.AddedItems[0]).Value.ToString();
                if (listView.SelectedItem != null)
                {
                    ((BerendezesUj)listView.SelectedItem).kiepiteshelye = (KiepitesHelye)System.Enum.Parse(typeof(KiepitesHelye), txt, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same pattern, targeting telepitesiosztaly; Values such as "E10" are parsed by name.
        /// </summary>
        private void lvTelepitesiOsztaly_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                string txt = ((EnumListItem)e.AddedItems[0]).Value.ToString();
                if (listView.SelectedItem != null)
                {
                    ((BerendezesUj)listView.SelectedItem).telepitesiosztaly = (TelepitesiOsztaly)System.Enum.Parse(typeof(TelepitesiOsztaly), txt, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// ItemsElementName and Items are parallel arrays: index i of Items holds the value for the
        /// element named at index i. Option A stores a single true flag and hides the condition
        /// text box.
        /// </summary>
        private void RadioButton_Checked_Megfelel_A(object sender, RoutedEventArgs e)
        {
            tbFeltetelLeiras.Visibility = Visibility.Collapsed;
            if (listView.SelectedItem != null)
            {
                var answers = new List<ItemsChoiceType>();
                answers.Add(ItemsChoiceType.telepitesmegfelela);

                var items = new List<object>();
                items.Add(true);
                
                ((BerendezesUj)listView.SelectedItem).ItemsElementName = answers.ToArray();
                ((BerendezesUj)listView.SelectedItem).Items = items.ToArray();
            }
        }

        /// <summary>
        /// Option B stores two entries: a true flag, and the condition text at index 1, which
        /// tbFeltetelLeiras_TextChanged keeps updated.
        /// </summary>
        private void RadioButton_Checked_Megfelel_B(object sender, RoutedEventArgs e)
        {
            tbFeltetelLeiras.Visibility = Visibility.Visible;
            if (listView.SelectedItem != null)
            {
                var answers = new List<ItemsChoiceType>();
                answers.Add(ItemsChoiceType.telepitesmegfelelb);
                answers.Add(ItemsChoiceType.feltetelekleirasa);

                var items = new List<object>();
                items.Add(true);
                items.Add(tbFeltetelLeiras.Text);

                ((BerendezesUj)listView.SelectedItem).ItemsElementName = answers.ToArray();
                ((BerendezesUj)listView.SelectedItem).Items = items.ToArray();
            }
        }

        /// <summary>
        /// A null list is first replaced by an empty array so ToList has a source. The new entry
        /// defaults to today and is subscribed before the array is reassigned.
        /// </summary>
        private void Button_Click_TorlendoBerendezesAdd(object sender, RoutedEventArgs e)
        {
            var data = (sawapadatszolgaltatas)DataContext;
            if (data.torlendoberendezesek == null)
            {
                data.torlendoberendezesek = new BerendezesTorles[] { };
            }
            var temp = data.torlendoberendezesek.ToList();
            BerendezesTorles item = new BerendezesTorles()
            {
                torlesdatuma = DateTime.Today
            };
            item.PropertyChanged += Context_PropertyChanged;
            temp.Add(item);
            data.torlendoberendezesek = temp.ToArray();
        }

        /// <summary>
        /// Removes the row's entry. An emptied list becomes null, mirroring BerendezesRemove.
        /// </summary>
        private void Button_Click_TorlendoBerendezesRemove(object sender, RoutedEventArgs e)
        {
            try
            {
                var data = (sawapadatszolgaltatas)DataContext;
                if (data.torlendoberendezesek == null) { return; }
                var temp = data.torlendoberendezesek.ToList();
                temp.Remove((BerendezesTorles)((Button)e.Source).DataContext);
                if (temp.Count == 0) { data.torlendoberendezesek = null; }
                else { data.torlendoberendezesek = temp.ToArray(); }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the text into Items[1] in place. Under option A, Items has one element, so the
        /// index throws and is ignored. The direct Context_PropertyChanged call is needed because
        /// an in-place array write raises no model event.
        /// </summary>
        private void tbFeltetelLeiras_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (listView.SelectedItem != null)
            {
                if (((BerendezesUj)listView.SelectedItem).Items != null)
                {
                    try
                    {
                        ((BerendezesUj)listView.SelectedItem).Items[1] = tbFeltetelLeiras.Text;
                    }
                    catch (Exception)
                    { }
                }
            }
            Context_PropertyChanged(null, null);
        }
        /// <summary>
        /// Object-level error flag, rebuilt by Context_PropertyChanged and OR-ed into HasError by
        /// ValidateXML.
        /// </summary>
        private bool hasObjectError = false;

        /// <summary>
        /// Uses the same unsaved-changes prompt as New and Open. Cancel keeps the window open; Yes
        /// saves and keeps the window open when changes remain, for example because the save dialog
        /// was cancelled.
        /// </summary>
        private void window_Closing(object sender, CancelEventArgs e)
        {
            if (HasChanges())
            {
                var r = MessageBox.Show("Menti a változtatásokat?", "Változások mentése", MessageBoxButton.YesNoCancel);
                switch (r)
                {
                    case MessageBoxResult.None:
                        e.Cancel = true;
                        return;
                    case MessageBoxResult.OK:
                        e.Cancel = true;
                        return;
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        return;
                    case MessageBoxResult.Yes:
                        Button_menu_save_Click(null, null);
                        e.Cancel = HasChanges();
                        break;
                    case MessageBoxResult.No:
                        break;
                }
            }
        }
    }
}
