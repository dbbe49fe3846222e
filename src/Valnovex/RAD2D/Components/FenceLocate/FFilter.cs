/*
 * Lets the user tick which object types an area selection should pick up, and keeps that choice in
 * three places: the shared MFenceLocate.g_colValidObjectTypes dictionary, per-user registry values
 * under a SmartSelect key, and MFenceLocate.g_objLocateFilter. Load fills the list and ticks boxes
 * from the dictionary while a flag mutes ItemCheck. After that, each user click rebuilds the
 * dictionary from the boxes. OK hides the form, writes every box to the registry and rebuilds the
 * filter from the dictionary. List index 0 stands for every type, and indexes 1 to 21 map to fixed
 * object types in one order that InitializeObjectType, both switches and the registry writer all
 * repeat.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Valnovex.RAD2D.Components.FenceLocate
{
    public partial class FFilter : Form
    {
        private const string strModuleName = "FenceLocate.FFilter";
        /// <summary>
        /// True only while FFilter_Load fills the list. SetItemChecked raises ItemCheck, and
        /// without this flag each programmatic tick would clear and rebuild g_colValidObjectTypes
        /// while InitializeObjectType is still enumerating it in its foreach.
        /// </summary>
        private Boolean m_bInitializing;
        /// <summary>
        /// Only creates the controls; captions, list items and ticks are set in FFilter_Load rather
        /// than here.
        /// </summary>
        public FFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only hides the form, so the registry and g_objLocateFilter keep their last saved state,
        /// while any ticks made since loading have already been copied into g_colValidObjectTypes
        /// by lstObjectType_ItemCheck.
        /// </summary>
        private void cmdCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.Hide();
        }

        private void cmdHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {

            string helpFile = null;

            // The help file path is looked up in the registry by the ProgID of the running
            // g_objRADApp.
            helpFile = CRegistryUtilities.GetHelpFileNameFromRegistry(MFenceLocate.g_objRADApp.ProgID);

            // Opens the topic given by IDH_FENCELOCATE_FILTER, with this form as the owner of the
            // help window.
            Help.ShowHelp(this, helpFile, HelpNavigator.Topic, MFenceLocate.IDH_FENCELOCATE_FILTER);
        }

        /// <summary>
        /// Commits the ticks: the list state goes to the registry, and g_objLocateFilter is rebuilt
        /// from g_colValidObjectTypes, which lstObjectType_ItemCheck has kept in step with the
        /// boxes.
        /// </summary>
        private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Hiding keeps the form and its checked state alive, so WriteObjectTypesToRegistry
            // below can still read every box.
            this.Hide();
            WriteObjectTypesToRegistry();

            // Cleared first so the filter holds only the current choice and nothing is carried
            // over from an earlier OK.
            MFenceLocate.g_objLocateFilter.Clear();

            // With index 0 unticked, each type in the dictionary gets its own filter entry; an
            // empty dictionary leaves the filter empty.
            if (lstObjectType.GetItemChecked(0) == false)
            {
                if (null != MFenceLocate.g_colValidObjectTypes)
                {
                    foreach (KeyValuePair<string, long> objObjType in MFenceLocate.g_colValidObjectTypes)
                    {
                        // Business objects and reference data are both added as the same GUID
                        // string rather than as an ObjectType value.
                        if (objObjType.Value == (int)ObjectType.BUSINESS_OBJECT || objObjType.Value == (int)ObjectType.REF_DATA)
                        {
                            MFenceLocate.g_objLocateFilter.Add("{FFEB0F20-A902-11D3-B6D5-080036C1D103}");

                        }
                        else if (objObjType.Value == (int)ObjectType.Annotation_SKETCH3D_VIEW)
                        {

                            // Sketch 3D views also go in as a GUID string, a different one from
                            // the entry above.
                            MFenceLocate.g_objLocateFilter.Add("{F622270A-A1C6-11d3-B6CE-080036C1D103}");
                        }
                        else
                        {
                            // Every other type goes in as its ObjectType value, cast back from the
                            // long stored in the dictionary.
                            MFenceLocate.g_objLocateFilter.Add((ObjectType)objObjType.Value);

                        }
                    }
                }


            }
            else
            {
                // With index 0 ticked, the filter stays empty and the dictionary is emptied too;
                // InitializeObjectType treats a count of 0 the same as 21 and ticks index 0 when
                // the dialog next loads.
                MFenceLocate.g_colValidObjectTypes.Clear();

            }
        }

        /// <summary>
        /// Saves one value per object type under the user's SmartSelect key. The value name is the
        /// type's integer as a decimal string, and the data is the string "1" when that box or
        /// index 0 is ticked and "0" otherwise. Whenever the key opens, all 21 values are written,
        /// so the key holds a full set rather than only the ticked types. Index 0 has no value of
        /// its own; it is stored as every value set to "1".
        /// </summary>
        public void WriteObjectTypesToRegistry()
        {

            string strOP = null;
            string strPath = null;
            string strEntry = null;

            // The per-user path is built from the application's ProgID and current Environment, so
            // each application and environment keeps a separate selection.
            strPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment;
            bool selectAll = false;

            // Index 0 forces every value to "1", whatever the individual boxes show.
            if (lstObjectType.GetItemChecked(0))
            {
                selectAll = true;
            }

            RegistryKey objRegistryCU, objRegKey;

            // OpenSubKey returns null when the environment key does not exist, and then nothing is
            // written; this method creates only SmartSelect, never the path above it.
            objRegistryCU = Registry.CurrentUser.OpenSubKey(strPath, true);

            if (objRegistryCU != null)
            {
                // CreateSubKey opens SmartSelect if it already exists and creates it otherwise.
                objRegKey = objRegistryCU.CreateSubKey("SmartSelect");

                if (objRegKey != null)
                {
                    // Example: with box 1 ticked and index 0 unticked, the value named by PLANT's
                    // integer gets "1". strEntry and strOP are then reused for each of the
                    // following types.
                    strEntry = Convert.ToString((int)ObjectType.PLANT);
                    if (lstObjectType.GetItemChecked(1) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";
                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Architecture_BUILDING);

                    if (lstObjectType.GetItemChecked(2) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Architecture_BUILDING_PART);
                    if (lstObjectType.GetItemChecked(3) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Architecture_BUILDING_SHELL_PART);
                    if (lstObjectType.GetItemChecked(4) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    // Box 5 is saved under the sketch 3D view type, the one OK turns into a GUID
                    // filter entry.
                    strEntry = Convert.ToString((int)ObjectType.Annotation_SKETCH3D_VIEW);

                    if (lstObjectType.GetItemChecked(5) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_DIMENSION3D);

                    if (lstObjectType.GetItemChecked(6) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";
                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_LEADER);

                    if (lstObjectType.GetItemChecked(7) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_LEADER_LINE);

                    if (lstObjectType.GetItemChecked(8) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_BALLOON);

                    if (lstObjectType.GetItemChecked(9) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_3D_TEXT);

                    if (lstObjectType.GetItemChecked(10) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_2D_DIMENSION);

                    if (lstObjectType.GetItemChecked(11) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    // Box 12 is saved under REF_DATA; BUSINESS_OBJECT has no box or value of its
                    // own.
                    strEntry = Convert.ToString((int)ObjectType.REF_DATA);

                    if (lstObjectType.GetItemChecked(12) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_2D_POINT_GROUP);

                    if (lstObjectType.GetItemChecked(13) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_TAG);

                    if (lstObjectType.GetItemChecked(14) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_TAG_LEADER);

                    if (lstObjectType.GetItemChecked(15) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_LEADER_TEXT);

                    if (lstObjectType.GetItemChecked(16) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_TAG_LEADER_TEXT);

                    if (lstObjectType.GetItemChecked(17) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_SYMBOL);

                    if (lstObjectType.GetItemChecked(18) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.SKETCH_GRAPHIC);

                    if (lstObjectType.GetItemChecked(19) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_TABLE);

                    if (lstObjectType.GetItemChecked(20) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    strEntry = Convert.ToString((int)ObjectType.Annotation_VIEWBOX);

                    if (lstObjectType.GetItemChecked(21) || selectAll)
                        strOP = "1";
                    else
                        strOP = "0";

                    objRegKey.SetValue(strEntry, strOP, RegistryValueKind.String);

                    // The SmartSelect key is closed before its parent key.
                    objRegKey.Close();
                }

                objRegistryCU.Close();

            }

        }

        /// <summary>
        /// Runs with m_bInitializing set, so that ticking boxes from the saved dictionary does not
        /// feed back into it through lstObjectType_ItemCheck.
        /// </summary>
        private void FFilter_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            m_bInitializing = true;

            // Captions come from the resource table by numeric ID and replace the designer's fixed
            // English text.
            this.Text = MFenceLocate.g_objResource.GetString(109);
            cmdOK.Text = MFenceLocate.g_objResource.GetString(107);
            cmdCancel.Text = MFenceLocate.g_objResource.GetString(108);
            cmdHelp.Text = MFenceLocate.g_objResource.GetString(136);

            InitializeObjectType();

            // Cleared only after all ticks are set; from here on, each user click rebuilds the
            // dictionary.
            m_bInitializing = false;
        }


        /// <summary>
        /// Fills the list in the fixed index order the rest of the form relies on, then ticks boxes
        /// from g_colValidObjectTypes. The resource IDs are not in sequence, so each item's index
        /// comes from its place in this list, not from its ID.
        /// </summary>
        private void InitializeObjectType()
        {
            // Clearing first keeps items from doubling if this runs again on the same form.
            lstObjectType.Items.Clear();
            // Index 0 is the entry that stands for every type; indexes 1 to 21 follow in the same
            // order as the switch below.
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(110));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(111));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(128));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(112));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(113));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(114));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(115));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(116));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(117));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(118));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(119));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(132));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(124));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(129));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(120));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(121));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(122));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(123));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(130));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(125));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(126));
            lstObjectType.Items.Add(MFenceLocate.g_objResource.GetString(127));

            // A full dictionary of 21 types and an empty one both mean every type, so only index 0
            // is ticked and the single-type boxes stay clear. Example: after OK with index 0
            // ticked, the dictionary was emptied, so the next load ends up here and ticks index 0.
            if (MFenceLocate.g_colValidObjectTypes.Count() == 21 || MFenceLocate.g_colValidObjectTypes.Count() == 0)
            {
                lstObjectType.SetItemChecked(0, true);
            }
            else
            {
                // Otherwise each stored type ticks its own box; a type with no case below is
                // skipped and leaves no tick.
                lstObjectType.SetItemChecked(0, false);

                if (null != MFenceLocate.g_colValidObjectTypes)
                {
                    ObjectType relationsObjType;

                    foreach (KeyValuePair<string, long> s in MFenceLocate.g_colValidObjectTypes)
                    { 
                        // The stored long is cast back to ObjectType and the key string is not
                        // used, so entries keyed by name and entries keyed by number are matched
                        // alike.
                        relationsObjType =(ObjectType)s.Value;
                        switch(relationsObjType)
                        {
                            // Each case ticks the box whose index matches that type's position in
                            // the list built above.
                            case ObjectType.PLANT:
                                lstObjectType.SetItemChecked(1, true);
                                break;

                          
                            case ObjectType.Architecture_BUILDING:
                                lstObjectType.SetItemChecked(2, true);
                                break;

                           
                            case ObjectType.Architecture_BUILDING_PART:
                                lstObjectType.SetItemChecked(3, true);
                                break;

                           
                            case ObjectType.Architecture_BUILDING_SHELL_PART:
                                lstObjectType.SetItemChecked(4, true);
                                break;

                           
                            case ObjectType.Annotation_SKETCH3D_VIEW:
                                lstObjectType.SetItemChecked(5, true);
                                break;

                           
                            case ObjectType.Annotation_DIMENSION3D:
                                lstObjectType.SetItemChecked(6, true);
                                break;

                           
                            case ObjectType.Annotation_LEADER:
                                lstObjectType.SetItemChecked(7, true);
                                break;

                    
                            case ObjectType.Annotation_LEADER_LINE:
                                lstObjectType.SetItemChecked(8, true);
                                break;

                           
                            case ObjectType.Annotation_BALLOON:
                                lstObjectType.SetItemChecked(9, true);
                                break;

                           
                            case ObjectType.Annotation_3D_TEXT:
                                lstObjectType.SetItemChecked(10, true);
                                break;

                           
                            case ObjectType.Annotation_2D_DIMENSION:
                                lstObjectType.SetItemChecked(11, true);
                                break;

                           
                            case ObjectType.REF_DATA:
                                lstObjectType.SetItemChecked(12, true);
                                break;

                           
                            case ObjectType.Annotation_2D_POINT_GROUP:
                                lstObjectType.SetItemChecked(13, true);
                                break;

                          
                            case ObjectType.Annotation_TAG:
                                lstObjectType.SetItemChecked(14, true);
                                break;

                          
                            case ObjectType.Annotation_TAG_LEADER:
                                lstObjectType.SetItemChecked(15, true);
                                break;

                           
                            case ObjectType.Annotation_LEADER_TEXT:
                                lstObjectType.SetItemChecked(16, true);
                                break;

                          
                            case ObjectType.Annotation_TAG_LEADER_TEXT:
                                lstObjectType.SetItemChecked(17, true);
                                break;

                          
                            case ObjectType.Annotation_SYMBOL:
                                lstObjectType.SetItemChecked(18, true);
                                break;

                           
                            case ObjectType.SKETCH_GRAPHIC:
                                lstObjectType.SetItemChecked(19, true);
                                break;

                           
                            case ObjectType.Annotation_TABLE:
                                lstObjectType.SetItemChecked(20, true);
                                break;

                          
                            case ObjectType.Annotation_VIEWBOX:
                                lstObjectType.SetItemChecked(21, true);
                                break;
                        }
                        
                    }               


                }
            }

        }

        /// <summary>
        /// Rebuilds g_colValidObjectTypes from the whole list on every user click rather than
        /// adding or removing a single entry. ItemCheck is raised before the new state is applied,
        /// so GetItemChecked still reports the state from before this click, and the item being
        /// changed is read from eventArgs.
        /// </summary>
        private void lstObjectType_ItemCheck(object eventSender, ItemCheckEventArgs eventArgs)
        {
            int lNoOfItem = 0;

            // Ticks set by InitializeObjectType are ignored, because the dictionary already holds
            // what they show.
            if (m_bInitializing == true)
            {
                return;
            }

            // The dictionary is created on first use, so a click works even when no dictionary was
            // loaded.
            if (MFenceLocate.g_colValidObjectTypes == null)
            {
                MFenceLocate.g_colValidObjectTypes = new Dictionary<string, long>();

            }

            if (MFenceLocate.g_colValidObjectTypes != null)
            {
                // Dictionary.Add throws on a duplicate key, so the dictionary is emptied and each
                // type is added back at most once.
                MFenceLocate.g_colValidObjectTypes.Clear();

                // Index 0, when ticked after this click, fills the dictionary with all 21 types.
                if (eventArgs.Index == 0 ? eventArgs.NewValue == CheckState.Checked : lstObjectType.GetItemChecked(0) == true)
                {
                    // Keys are the enum names, except for the sketch 3D view, REF_DATA and
                    // SKETCH_GRAPHIC, which are keyed by their integer as text; the values are the
                    // integers. Any code that looks entries up by key must follow the same mix.
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.PLANT), (int)ObjectType.PLANT);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING), (int)ObjectType.Architecture_BUILDING);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING_PART), (int)ObjectType.Architecture_BUILDING_PART);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING_SHELL_PART), (int)ObjectType.Architecture_BUILDING_SHELL_PART);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.Annotation_SKETCH3D_VIEW), (int)ObjectType.Annotation_SKETCH3D_VIEW);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_DIMENSION3D), (int)ObjectType.Annotation_DIMENSION3D);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER), (int)ObjectType.Annotation_LEADER);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER_LINE), (int)ObjectType.Annotation_LEADER_LINE);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_BALLOON), (int)ObjectType.Annotation_BALLOON);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_3D_TEXT), (int)ObjectType.Annotation_3D_TEXT);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_2D_DIMENSION), (int)ObjectType.Annotation_2D_DIMENSION);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.REF_DATA), (int)ObjectType.REF_DATA);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_2D_POINT_GROUP), (int)ObjectType.Annotation_2D_POINT_GROUP);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG), (int)ObjectType.Annotation_TAG);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG_LEADER), (int)ObjectType.Annotation_TAG_LEADER);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER_TEXT), (int)ObjectType.Annotation_LEADER_TEXT);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG_LEADER_TEXT), (int)ObjectType.Annotation_TAG_LEADER_TEXT);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_SYMBOL), (int)ObjectType.Annotation_SYMBOL);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.SKETCH_GRAPHIC), (int)ObjectType.SKETCH_GRAPHIC);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TABLE), (int)ObjectType.Annotation_TABLE);
                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_VIEWBOX), (int)ObjectType.Annotation_VIEWBOX);
                }
                else
                {

                    // Index 0 is skipped; the loop covers the 21 type boxes up to the last item.
                    for (lNoOfItem = 1; lNoOfItem <= lstObjectType.Items.Count - 1; lNoOfItem++)
                    {
                        // The box being clicked counts by its new state, every other box by its
                        // current one. Example: ticking box 3 while box 1 is ticked adds PLANT
                        // and Architecture_BUILDING_PART; unticking box 3 again drops the latter.
                        if (lNoOfItem == eventArgs.Index ? eventArgs.NewValue == CheckState.Checked :
                            lstObjectType.GetItemChecked(lNoOfItem) == true)
                        {
                            // Each index maps to the same type as in InitializeObjectType and
                            // WriteObjectTypesToRegistry; changing one order without the others
                            // mixes up the saved and shown choices.
                            switch (lNoOfItem)
                            {
                                case 1:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.PLANT), (int)ObjectType.PLANT);
                                    break;

                                case 2:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING), (int)ObjectType.Architecture_BUILDING);
                                    break;

                                case 3:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING_PART), (int)ObjectType.Architecture_BUILDING_PART);
                                    break;

                                case 4:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Architecture_BUILDING_SHELL_PART), (int)ObjectType.Architecture_BUILDING_SHELL_PART);
                                    break;

                                case 5:
                                    // Keyed by the integer text, as in the index 0 branch.
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.Annotation_SKETCH3D_VIEW), (int)ObjectType.Annotation_SKETCH3D_VIEW);
                                    break;

                                case 6:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_DIMENSION3D), (int)ObjectType.Annotation_DIMENSION3D);
                                    break;

                                case 7:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER), (int)ObjectType.Annotation_LEADER);
                                    break;

                                case 8:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER_LINE), (int)ObjectType.Annotation_LEADER_LINE);
                                    break;

                                case 9:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_BALLOON), (int)ObjectType.Annotation_BALLOON);
                                    break;

                                case 10:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_3D_TEXT), (int)ObjectType.Annotation_3D_TEXT);
                                    break;

                                case 11:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_2D_DIMENSION), (int)ObjectType.Annotation_2D_DIMENSION);
                                    break;

                                case 12:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.REF_DATA), (int)ObjectType.REF_DATA);
                                    break;

                                case 13:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_2D_POINT_GROUP), (int)ObjectType.Annotation_2D_POINT_GROUP);
                                    break;

                                case 14:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG), (int)ObjectType.Annotation_TAG);
                                    break;

                                case 15:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG_LEADER), (int)ObjectType.Annotation_TAG_LEADER);
                                    break;

                                case 16:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_LEADER_TEXT), (int)ObjectType.Annotation_LEADER_TEXT);
                                    break;

                                case 17:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TAG_LEADER_TEXT), (int)ObjectType.Annotation_TAG_LEADER_TEXT);
                                    break;

                                case 18:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_SYMBOL), (int)ObjectType.Annotation_SYMBOL);
                                    break;

                                case 19:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString((int)ObjectType.SKETCH_GRAPHIC), (int)ObjectType.SKETCH_GRAPHIC);
                                    break;

                                case 20:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_TABLE), (int)ObjectType.Annotation_TABLE);
                                    break;

                                case 21:
                                    MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.Annotation_VIEWBOX), (int)ObjectType.Annotation_VIEWBOX);
                                    break;
                            }
                        }
                    }

                }

            }
        }
    }
}
