// Application settings of RenameMe (user scope), saved by FormMain when it closes.
namespace RenameMe.Properties {

    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Created once, when the class is first used, and wrapped by
        /// ApplicationSettingsBase.Synchronized, so reads and writes through the indexer from more
        /// than one thread are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Returns that same instance on each call, and changes made through it stay in memory
        /// until Save writes them out.
        /// </summary>
        public static Settings Default {
            get { return defaultInstance; }
        }

        // Mono's Save writes each setting not set yet as an empty value, so every one is set to its value first.
        public override void Save() {
            // Reading an entry through the indexer loads its stored or default value, and
            // assigning it back marks it as set. base.Save then has a value for each property, and
            // a property that was never read gets its default here.
            foreach (global::System.Configuration.SettingsProperty property in Properties) {
                this[property.Name] = this[property.Name];
            }
            // Runs after the loop, so each property already carries an assigned value when saving
            // begins.
            base.Save();
        }

        /// <summary>
        /// When no value is stored, the default text is converted to the property's type, so "True"
        /// becomes true here. The same conversion gives the int, Point and Size defaults further
        /// down.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyFileTimestamp {
            // The getter unboxes the object held under the key. The key string must match the
            // property name, because the indexer looks entries up by that name.
            get { return ((bool)(this["ApplyFileTimestamp"])); }
            set { this["ApplyFileTimestamp"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyOlderTime {
            get { return ((bool)(this["ApplyOlderTime"])); }
            set { this["ApplyOlderTime"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ExifMovMatching {
            get { return ((bool)(this["ExifMovMatching"])); }
            set { this["ExifMovMatching"] = value; }
        }

        /// <summary>
        /// Defaults to true, like ForceToChangeFileTimestamp below, but the two are stored
        /// separately, so turning one off leaves the other unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ChangeFileTimestamp {
            get { return ((bool)(this["ChangeFileTimestamp"])); }
            set { this["ChangeFileTimestamp"] = value; }
        }

        /// <summary>
        /// ApplyXmpDate and ApplyFileNameDate each default to true and are separate switches, so
        /// clearing one leaves the other as it is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyXmpDate {
            get { return ((bool)(this["ApplyXmpDate"])); }
            set { this["ApplyXmpDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplyFileNameDate {
            get { return ((bool)(this["ApplyFileNameDate"])); }
            set { this["ApplyFileNameDate"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MetadataNameCheck {
            get { return ((bool)(this["MetadataNameCheck"])); }
            set { this["MetadataNameCheck"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ForceToChangeFileTimestamp {
            get { return ((bool)(this["ForceToChangeFileTimestamp"])); }
            set { this["ForceToChangeFileTimestamp"] = value; }
        }

        /// <summary>
        /// cbMov, cbMp4, cbM4v, cbJpg and cbHEIC all default to true. cbNonMedia further down
        /// defaults to false, so with fresh settings only that one in the group starts off.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cbMov {
            get { return ((bool)(this["cbMov"])); }
            set { this["cbMov"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cbMp4 {
            get { return ((bool)(this["cbMp4"])); }
            set { this["cbMp4"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cbM4v {
            get { return ((bool)(this["cbM4v"])); }
            set { this["cbM4v"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cbJpg {
            get { return ((bool)(this["cbJpg"])); }
            set { this["cbJpg"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool cbHEIC {
            get { return ((bool)(this["cbHEIC"])); }
            set { this["cbHEIC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool cbNonMedia {
            get { return ((bool)(this["cbNonMedia"])); }
            set { this["cbNonMedia"] = value; }
        }

        /// <summary>
        /// Defaults to false, as do cbAddHEVC and cbSameNameOnly. The two HEVC settings are
        /// independent values, and nothing in this class stops both from being true.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool cbKeepHEVC {
            get { return ((bool)(this["cbKeepHEVC"])); }
            set { this["cbKeepHEVC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool cbAddHEVC {
            get { return ((bool)(this["cbAddHEVC"])); }
            set { this["cbAddHEVC"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool cbSameNameOnly {
            get { return ((bool)(this["cbSameNameOnly"])); }
            set { this["cbSameNameOnly"] = value; }
        }

        /// <summary>
        /// Shares its name with FormLog.FolderPath, but this setter only writes the indexer, so
        /// assigning it does not refresh the log window.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderPath {
            get { return ((string)(this["FolderPath"])); }
            set { this["FolderPath"] = value; }
        }

        /// <summary>
        /// DateFormat, DateFormatF and DateFormatT start empty and are stored independently. The
        /// getter returns whatever text was saved, without checking that it is a valid format.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DateFormat {
            get { return ((string)(this["DateFormat"])); }
            set { this["DateFormat"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DateFormatF {
            get { return ((string)(this["DateFormatF"])); }
            set { this["DateFormatF"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DateFormatT {
            get { return ((string)(this["DateFormatT"])); }
            set { this["DateFormatT"] = value; }
        }

        /// <summary>
        /// SelectedFormatF and SelectedFormatT are stored apart from DateFormatF and DateFormatT,
        /// so writing one pair leaves the other pair unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedFormatF {
            get { return ((string)(this["SelectedFormatF"])); }
            set { this["SelectedFormatF"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedFormatT {
            get { return ((string)(this["SelectedFormatT"])); }
            set { this["SelectedFormatT"] = value; }
        }

        /// <summary>
        /// Plain text with an empty default. This class neither parses nor checks what is stored in
        /// it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GridViewCols {
            get { return ((string)(this["GridViewCols"])); }
            set { this["GridViewCols"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FolderDlgPrevFolder {
            get { return ((string)(this["FolderDlgPrevFolder"])); }
            set { this["FolderDlgPrevFolder"] = value; }
        }

        /// <summary>
        /// Notification.DoVerCheck only sends a request when this text parses as an absolute URI
        /// through Uri.TryCreate. Any other value makes it return without contacting anything.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VerCheckUrl {
            get { return ((string)(this["VerCheckUrl"])); }
            set { this["VerCheckUrl"] = value; }
        }

        /// <summary>
        /// One of three string settings here whose default is not empty, the others being SortBy
        /// and SortTime. Its text is returned as stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".*")]
        public string MiscExt {
            get { return ((string)(this["MiscExt"])); }
            set { this["MiscExt"] = value; }
        }

        /// <summary>
        /// Holds a name as text ("ByYear" by default) rather than an enum value, so a misspelled
        /// stored value is not caught when it is read here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ByYear")]
        public string SortBy {
            get { return ((string)(this["SortBy"])); }
            set { this["SortBy"] = value; }
        }

        /// <summary>
        /// Also text, defaulting to "LastWriteTime", and like SortBy it is returned exactly as
        /// stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LastWriteTime")]
        public string SortTime {
            get { return ((string)(this["SortTime"])); }
            set { this["SortTime"] = value; }
        }

        /// <summary>
        /// Parsed from the default text "-1" when nothing is stored. Because it is a plain int, the
        /// getter does not check it against any range.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int FormatIndex {
            get { return ((int)(this["FormatIndex"])); }
            set { this["FormatIndex"] = value; }
        }

        /// <summary>
        /// Holds MovieCheckComparer.SortOrder as an int. The default 0 is ByName, and through
        /// GetComparer any stored value other than 1 (BySize) also gives the name order.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MovChkSortOrder {
            get { return ((int)(this["MovChkSortOrder"])); }
            set { this["MovChkSortOrder"] = value; }
        }

        /// <summary>
        /// The default text "100, 100" is converted to a Point by its type converter, giving X 100
        /// and Y 100. The Size defaults below are parsed the same way, so "790, 406" gives a width
        /// of 790 and a height of 406.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
        public System.Drawing.Point FormMain_Loc {
            get { return ((System.Drawing.Point)(this["FormMain_Loc"])); }
            set { this["FormMain_Loc"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200")]
        public System.Drawing.Point FormPreview_Loc {
            get { return ((System.Drawing.Point)(this["FormPreview_Loc"])); }
            set { this["FormPreview_Loc"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200, 200")]
        public System.Drawing.Point FormPreview2_Loc {
            get { return ((System.Drawing.Point)(this["FormPreview2_Loc"])); }
            set { this["FormPreview2_Loc"] = value; }
        }

        /// <summary>
        /// Stored separately from FormMain_Loc, so restoring the window needs both the location and
        /// this size to be read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("790, 406")]
        public System.Drawing.Size FormMain_Size {
            get { return ((System.Drawing.Size)(this["FormMain_Size"])); }
            set { this["FormMain_Size"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("249, 399")]
        public System.Drawing.Size FormPreview2_Size {
            get { return ((System.Drawing.Size)(this["FormPreview2_Size"])); }
            set { this["FormPreview2_Size"] = value; }
        }
    }
}
