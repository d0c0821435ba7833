// Stand-in for the GPFileTools library, which is not in this repository and no registry serves:
// keeps the values of registered controls and object properties, and saves, loads, exports and
// edits them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NumericControls;

namespace GPFileTools
{
    /// <summary>
    /// Values live in named categories, each holding named entries in registration order: a
    /// control (CheckBox.Checked, ComboBox.SelectedIndex, the Value of the numeric controls, Text
    /// of anything else) or a public read/write property of an object. Update reads them into the
    /// manager's table, Save and Export write that table, Load puts a file's values back.
    /// </summary>
    public class OptionsManager
    {
        private class Entry
        {
            public string Name;
            public Control Control;
            public object Target;
            public PropertyInfo Property;
            /// <summary>
            /// Whether the options window lists the entry among the values of the controls.
            /// </summary>
            public bool Listed = true;
            public object Value;
        }

        private class Category
        {
            public string Name;
            /// <summary>
            /// The object registered through AddObject, which the options window edits.
            /// </summary>
            public object Object;
            public List<Entry> Entries = new List<Entry>();
        }

        /// <summary>
        /// First string of every settings file; a file that doesn't start with it is no settings
        /// file.
        /// </summary>
        private const string FileHeader = "GPFileTools.OptionsManager settings 1";

        private readonly List<Category> categories = new List<Category>();

        private bool overwritePrompt = true;
        private bool oldFileWarning = true;

        /// <summary>
        /// True: Save and Export ask before they replace an existing file.
        /// </summary>
        public bool OverwritePrompt
        {
            get { return overwritePrompt; }
            set { overwritePrompt = value; }
        }

        /// <summary>
        /// True: Load names the registered values that a file lacks.
        /// </summary>
        public bool OldFileWarning
        {
            get { return oldFileWarning; }
            set { oldFileWarning = value; }
        }

        public void AddCategory(string category)
        {
            GetCategory(category);
        }

        public void AddControlRange(Control[] controls, string category)
        {
            Category cat = GetCategory(category);
            foreach (Control c in controls)
                cat.Entries.Add(new Entry { Name = c.Name, Control = c });
        }

        /// <summary>
        /// Registers each public read/write property of the object under its own name.
        /// </summary>
        public void AddObject(object o, string category)
        {
            Category cat = GetCategory(category);
            cat.Object = o;
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                    cat.Entries.Add(new Entry { Name = p.Name, Target = o, Property = p });
        }

        /// <summary>
        /// Registers each child control under its Name, in a category named after the control.
        /// </summary>
        public void AddCompositeControl(Control control)
        {
            Control[] children = new Control[control.Controls.Count];
            control.Controls.CopyTo(children, 0);
            AddControlRange(children, control.Name);
        }

        public void AddProperty(object o, string category, string property, bool listed)
        {
            GetCategory(category).Entries.Add(new Entry
            {
                Name = property, Target = o, Property = o.GetType().GetProperty(property), Listed = listed
            });
        }

        public void RemoveProperty(string category, string name)
        {
            GetCategory(category).Entries.RemoveAll(delegate(Entry e) { return e.Name == name; });
        }

        /// <summary>
        /// Reads every registered value from its control or object into the table.
        /// </summary>
        public void Update()
        {
            foreach (Category cat in categories)
                foreach (Entry e in cat.Entries)
                    e.Value = Read(e);
        }

        /// <summary>
        /// Writes the values to a binary settings file; a folder or null asks for the file name.
        /// </summary>
        public bool Save(string path)
        {
            return WriteFile(path, "Settings (*.bin)|*.bin", delegate(Stream s)
            {
                BinaryWriter w = new BinaryWriter(s);
                w.Write(FileHeader);
                w.Write(categories.Count);
                foreach (Category cat in categories)
                {
                    w.Write(cat.Name);
                    w.Write(cat.Entries.Count);
                    foreach (Entry e in cat.Entries)
                    {
                        w.Write(e.Name);
                        WriteValue(w, e.Value);
                    }
                }
                w.Flush();
            });
        }

        /// <summary>
        /// Writes the values as text: a "[category]" line, then "name = value" lines.
        /// </summary>
        public bool Export(string path)
        {
            return WriteFile(path, "Text (*.txt)|*.txt", delegate(Stream s)
            {
                StreamWriter w = new StreamWriter(s);
                WriteText(w, false);
                w.Flush();
            });
        }

        /// <summary>
        /// Puts the values of a settings file on the registered controls and objects, in
        /// registration order, raising the controls' own events; a folder or null asks for the
        /// file. A file that can't be read changes nothing.
        /// </summary>
        public bool Load(string path)
        {
            if (path == null || Directory.Exists(path))
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Settings (*.bin)|*.bin|All files (*.*)|*.*";
                    if (path != null)
                        dialog.InitialDirectory = path;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                    path = dialog.FileName;
                }
            }

            Dictionary<string, object> table = new Dictionary<string, object>();
            try
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    if (r.ReadString() != FileHeader)
                        throw new InvalidDataException("This is no settings file.");
                    int ncategories = r.ReadInt32();
                    for (int i = 0; i < ncategories; i++)
                    {
                        string category = r.ReadString();
                        int nentries = r.ReadInt32();
                        for (int j = 0; j < nentries; j++)
                        {
                            string name = r.ReadString();
                            table[category + "\n" + name] = ReadValue(r);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot read the settings file " + path + ":\n" + ex.Message, "Load settings");
                return false;
            }

            List<string> missing = new List<string>();
            foreach (Category cat in categories)
                foreach (Entry e in cat.Entries)
                {
                    object v;
                    if (table.TryGetValue(cat.Name + "\n" + e.Name, out v))
                        Apply(e, v);
                    else
                        missing.Add(cat.Name + ": " + e.Name);
                }
            if (missing.Count > 0 && oldFileWarning)
                MessageBox.Show("The settings file " + path + " is from an older version. These values are not in it and keep their current value:\n" +
                    string.Join("\n", missing.ToArray()), "Load settings");
            return true;
        }

        /// <summary>
        /// A modal window that edits the objects registered through AddObject, one tab each; with
        /// showControls it also lists the values of the controls.
        /// </summary>
        public void ShowOptionsWindow(bool showControls)
        {
            using (Form form = new Form())
            {
                form.Text = "Options";
                form.Size = new Size(420, 460);
                form.StartPosition = FormStartPosition.CenterParent;
                TabControl tabs = new TabControl();
                tabs.Dock = DockStyle.Fill;
                foreach (Category cat in categories)
                {
                    if (cat.Object == null)
                        continue;
                    TabPage page = new TabPage(cat.Name);
                    PropertyGrid grid = new PropertyGrid();
                    grid.Dock = DockStyle.Fill;
                    grid.SelectedObject = cat.Object;
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }
                if (showControls)
                {
                    Update();
                    StringWriter listing = new StringWriter();
                    WriteText(listing, true);
                    TextBox values = new TextBox();
                    values.Multiline = true;
                    values.ReadOnly = true;
                    values.ScrollBars = ScrollBars.Both;
                    values.Dock = DockStyle.Fill;
                    values.Text = listing.ToString();
                    TabPage page = new TabPage("Values");
                    page.Controls.Add(values);
                    tabs.TabPages.Add(page);
                }
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                form.Controls.Add(tabs);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ShowDialog();
            }
        }

        private Category GetCategory(string name)
        {
            Category cat = categories.Find(delegate(Category c) { return c.Name == name; });
            if (cat == null)
            {
                cat = new Category { Name = name };
                categories.Add(cat);
            }
            return cat;
        }

        private static object Read(Entry e)
        {
            if (e.Property != null)
                return e.Property.GetValue(e.Target, null);
            if (e.Control is CheckBox)
                return ((CheckBox)e.Control).Checked;
            if (e.Control is ComboBox)
                return ((ComboBox)e.Control).SelectedIndex;
            if (e.Control is NumericBoxDouble)
                return ((NumericBoxDouble)e.Control).Value;
            if (e.Control is NumericBoxInt32)
                return ((NumericBoxInt32)e.Control).Value;
            if (e.Control is NumericArrayDouble)
                return ((NumericArrayDouble)e.Control).Value;
            return e.Control.Text;
        }

        private static void Apply(Entry e, object v)
        {
            if (e.Property != null)
                e.Property.SetValue(e.Target, Convert.ChangeType(v, e.Property.PropertyType, CultureInfo.InvariantCulture), null);
            else if (e.Control is CheckBox)
                ((CheckBox)e.Control).Checked = Convert.ToBoolean(v);
            else if (e.Control is ComboBox)
                ((ComboBox)e.Control).SelectedIndex = Convert.ToInt32(v);
            else if (e.Control is NumericBoxDouble)
                ((NumericBoxDouble)e.Control).Value = Convert.ToDouble(v);
            else if (e.Control is NumericBoxInt32)
                ((NumericBoxInt32)e.Control).Value = Convert.ToInt32(v);
            else if (e.Control is NumericArrayDouble)
                ((NumericArrayDouble)e.Control).Value = (double[])v;
            else
                e.Control.Text = Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A folder or null asks for the file with a SaveFileDialog starting there; an existing
        /// file given by name is replaced only after a Yes while OverwritePrompt is true.
        /// </summary>
        private bool WriteFile(string path, string filter, Action<Stream> write)
        {
            Update();
            if (path == null || Directory.Exists(path))
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = filter;
                    dialog.OverwritePrompt = overwritePrompt;
                    if (path != null)
                        dialog.InitialDirectory = path;
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return false;
                    path = dialog.FileName;
                }
            }
            else if (overwritePrompt && File.Exists(path) &&
                     MessageBox.Show(path + " already exists. Replace it?", "Save", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return false;
            try
            {
                using (FileStream s = new FileStream(path, FileMode.Create))
                    write(s);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot write " + path + ":\n" + ex.Message, "Save");
                return false;
            }
        }

        /// <summary>
        /// Writes "[category]" and "name = value" lines; controlsOnly keeps to the listed entries
        /// of the categories that hold no object.
        /// </summary>
        private void WriteText(TextWriter w, bool controlsOnly)
        {
            foreach (Category cat in categories)
            {
                if (controlsOnly && cat.Object != null)
                    continue;
                w.WriteLine("[" + cat.Name + "]");
                foreach (Entry e in cat.Entries)
                    if (e.Listed || !controlsOnly)
                        w.WriteLine(e.Name + " = " + FormatValue(e.Value));
            }
        }

        private static string FormatValue(object v)
        {
            double[] a = v as double[];
            if (a != null)
            {
                string[] s = new string[a.Length];
                for (int i = 0; i < a.Length; i++)
                    s[i] = a[i].ToString("R", CultureInfo.InvariantCulture);
                return string.Join(" ", s);
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A value in the binary file: its TypeCode, or 255 for a double array, then the value.
        /// </summary>
        private static void WriteValue(BinaryWriter w, object v)
        {
            double[] a = v as double[];
            if (a != null)
            {
                w.Write((byte)255);
                w.Write(a.Length);
                foreach (double d in a)
                    w.Write(d);
                return;
            }
            TypeCode code = v == null ? TypeCode.String : Convert.GetTypeCode(v);
            w.Write((byte)code);
            if (code == TypeCode.Boolean)
                w.Write((bool)v);
            else if (code == TypeCode.String)
                w.Write(v == null ? "" : (string)v);
            else
                w.Write(Convert.ToDouble(v, CultureInfo.InvariantCulture));
        }

        private static object ReadValue(BinaryReader r)
        {
            byte code = r.ReadByte();
            if (code == 255)
            {
                double[] a = new double[r.ReadInt32()];
                for (int i = 0; i < a.Length; i++)
                    a[i] = r.ReadDouble();
                return a;
            }
            if ((TypeCode)code == TypeCode.Boolean)
                return r.ReadBoolean();
            if ((TypeCode)code == TypeCode.String)
                return r.ReadString();
            return Convert.ChangeType(r.ReadDouble(), (TypeCode)code, CultureInfo.InvariantCulture);
        }
    }
}
