/*
 * Hosts the XBRL mapping editor: on load it gets a taxonomy (DTS) from a chooser dialog or loads
 * one from _xsdFileName, copies the taxonomy zip next to the ini file, and builds a TaxMapCache
 * from that ini. The user must then resolve the locations of the core element schemas and confirm
 * the rule dialog. Only after that are three panes built: the report form list on the left, the
 * element tree on the right and the MapSetCtrl editor in the centre. Picking a form loads it into
 * the editor, and closing the form saves the editor. Any failure during loading shows a warning
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.Core.Ctrl;
using CaltaFen.XBRL.TaxonomyService;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using CaltaFen.CommonControl;

namespace CaltaFen.XBRL.MappingOcx
{
    public partial class MapSetForm : Form
    {
        /// <summary>
        /// These three controls stay null until InitCtrl gets past the rule dialog.
        /// </summary>
        private FormListCtrl _ctrlFormList;
        private XBRLElmListCtrl _ctrlElmTree;
        private MapSetCtrl _ctrlMapSet;

        /// <summary>
        /// These stay empty until the chooser dialog in MapSetForm_Load fills them.
        /// </summary>
        private string _xsdFileName;
        private DTS _dts;
        private IConfig _curConfig;
        private string _iniFileName;
        private IDelMap _intf;
        /// <summary>
        /// _tmpSetting and _taxMapCache are created in MapSetForm_Load and then handed to
        /// MapSetCtrl.Init, so the editor works on the same cache that the rule and repeat-map
        /// dialogs read.
        /// </summary>
        private XbrlTemplateSetting _tmpSetting;
        private TaxMapCache _taxMapCache;
        private string _xsdZipFile;

        public MapSetForm(string iniFileName, IDelMap intf)
        {
            InitializeComponent();

            _iniFileName = iniFileName;
            _intf = intf;
            // The constructor only stores arguments; all taxonomy loading and control building
            // happens in Load.
            this.Load += new EventHandler(MapSetForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(MapSetForm_Closing);


            
        }

        void MapSetForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The null check covers a close during Load and a cancelled rule dialog, since in both
            // cases the editor was never created.
            if (_ctrlMapSet != null)
            {
                _ctrlMapSet.Save();
            }
        }

        void MapSetForm_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_xsdFileName))
            {
                OpenXBRLForm frm = new OpenXBRLForm();

                if (FormUtil.ShowModalForm(this, frm) == DialogResult.OK)
                {
                    _xsdFileName = frm.XsdFileName;
                    _dts = frm.CurDts;
                    _xsdZipFile = frm.XsdZipFile;
                }
                else
                {
                    this.Close();
                    return;
                }
            }
            else
            {
                try
                {
                    // The busy indicator is ended on both the success path and the error path, so
                    // it is not left running after a failed load.
                    ShowGIFProc.Start("", "加载数据...");
                    _dts = DTS.Load(_xsdFileName, CurCfg);
                    ShowGIFProc.End();
                }
                catch (Exception ex)
                {
                    ShowGIFProc.End();
                    CommonMsgDlg.WarnDlg("加载分类标准出错：" + ex.Message + "\r\n" + ex.StackTrace);
                    this.Close();
                    return;
                }
            }

            //从xml文件加载选项
            try
            {
                FileInfo xmlFile = new FileInfo(_iniFileName);
                // The taxonomy zip is always copied as xbrlTax.zip into the ini file's folder.
                // File.Copy without an overwrite flag throws if the target exists, so any old copy
                // is deleted first.
                string newZipFile = System.IO.Path.Combine(xmlFile.Directory.FullName, "xbrlTax.zip");
                if (File.Exists(newZipFile))
                {
                    File.Delete(newZipFile);
                }
                File.Copy(_xsdZipFile, newZipFile);

                _tmpSetting = new XbrlTemplateSetting();
                _taxMapCache = new TaxMapCache(_dts);
                _taxMapCache.LoadSysInfoFromIni(_dts, _iniFileName);

                //设置文件名
                FileInfo fileXsd = new FileInfo(_xsdFileName);
                FileInfo fileXsdZip = new FileInfo(newZipFile);
                // Only the file names, without folders, are recorded in the cache.
                _taxMapCache.SetXsdZipFileName(fileXsdZip.Name, fileXsd.Name);

                // The point file's prefix-to-namespace pairs are reversed into
                // namespace-to-prefix. Dictionary.Add throws on a repeated namespace, which ends
                // loading through the catch below.
                Dictionary<string, string> nsDic = new Dictionary<string, string>();
                foreach (var kv in _dts.FileManager.PointFile.GetAllPrefixNamespace())
                {
                    nsDic.Add(kv.Value, kv.Key);
                }

                //设置核心元素集schema文件
                List<CoreXsdMap> mapList = new List<CoreXsdMap>();
                // A core schema here is a writable schema that declares elements, whose namespace
                // has a declared prefix and whose URL does not start with http.
                foreach (XBRLFile file in _dts.FileManager.PointFile.ChildNodes)
                {
                    if (!file.ReadOnly &&
                        file.Type == FileType.Schema &&
                        file.GetElementDecls().Count > 0 &&
                        nsDic.ContainsKey(file.FileNamespace) &&
                        !file.URL.StartsWith("http"))
                    {
                        // A null namespace would already have failed in ContainsKey, so this check
                        // only stops an empty namespace that has a declared prefix.
                        if (string.IsNullOrEmpty(file.FileNamespace))
                        {
                            throw new Exception("核心元素模式文件识别有误");
                        }
                        mapList.Add(new CoreXsdMap() { Namespace = file.FileNamespace, Uri = file.URL });
                    }
                }

                // The mapping dialog reopens until every core schema Uri is an http:// or file:// address,
                // or Cancel closes the form. With no core schemas the dialog is never shown.
                while (!IsXsdMapSetted(mapList))
                {
                    XsdMapSetForm frm = new XsdMapSetForm();
                    // The loop checks the same CoreXsdMap objects again, so it can only end if the
                    // dialog changes their Uri values in place.
                    frm.Init(mapList);
                    DialogResult dr = FormUtil.ShowModalForm(this, frm);
                    if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                        Close();
                        return;
                    }
                }

                // The initializer above sets only Namespace and Uri, so Prefix is whatever the
                // mapping dialog leaves on each item.
                foreach (var item in mapList)
                {
                    _taxMapCache.SetCoreXsd(item.Namespace, item.Prefix, item.Uri);
                }
                // The result is ignored. If the rule dialog is cancelled, the form stays open with
                // empty panels, and closing skips the save because _ctrlMapSet is still null.
                InitCtrl();
            }
            catch (Exception ex)
            {
                CommonMsgDlg.WarnDlg(ex.Message + "\r\n" + ex.StackTrace);
                this.Close();
                return;
            }
        }

        /// <summary>
        /// An empty list counts as fully set.
        /// </summary>
        private bool IsXsdMapSetted(List<CoreXsdMap> mapList)
        {
            foreach (var item in mapList)
            {
                if (_taxMapCache.CheckCoreXsdSetted(item.Uri) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This calls Save without a null check, so it needs InitCtrl to have created _ctrlMapSet.
        /// </summary>
        private void MapSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ctrlMapSet.Save();
        }

        /// <summary>
        /// The edited XsdInfo is copied back into the cache only on OK. On Cancel the cache keeps
        /// its previous value.
        /// </summary>
        private bool ShowRuleForm(IEnumerable<TreeViewItemWrapper> elmList)
        {
            var frm = new MapRuleSetFrom(elmList, _taxMapCache.XsdInfo);
            bool confirmed = FormUtil.ShowModalForm(this, frm) == DialogResult.OK;
            if (confirmed)
            {
                _taxMapCache.XsdInfo = frm.XsdInfo;
            }
            return confirmed;
        }

        /// <summary>
        /// Returns false, without creating any control, when the rule dialog is cancelled.
        /// </summary>
        private bool InitCtrl()
        {
            var elmList = GetElmList();
            if (!ShowRuleForm(elmList))
            {
                return false;
            }

            _ctrlFormList = new FormListCtrl();
            _ctrlElmTree = new XBRLElmListCtrl();
            _ctrlMapSet = new MapSetCtrl(this);
            plLeft.Controls.Add(_ctrlFormList);
            _ctrlFormList.Dock = DockStyle.Fill;
            _ctrlFormList.Init(GetFormList());
            _ctrlFormList.BeforeItemSelecting += new SelectEventHandler(_ctrlFormList_BeforeItemSelecting);
            _ctrlFormList.AfterItemSelecting += new SelectEventHandler(_ctrlFormList_AfterItemSelecting);




            plRight.Controls.Add(_ctrlElmTree);
            _ctrlElmTree.Dock = DockStyle.Fill;
            // GetElmList is built again here, so the tree gets new item objects rather than the
            // ones the rule dialog showed.
            _ctrlElmTree.Init(GetElmList());


            plClient.Controls.Add(_ctrlMapSet);
            _ctrlMapSet.Dock = DockStyle.Fill;
            _ctrlMapSet.Init(_dts, _iniFileName, _intf, _tmpSetting, _taxMapCache);
            _ctrlMapSet.ElmTree = _ctrlElmTree;

            // After Init, the list's SelectForm carries the FormWrapper built by GetFormList in
            // its Tag, so the editor opens on that form.
            _ctrlMapSet.LoadForm(_ctrlFormList.SelectForm.Tag as FormWrapper);
            return true;
        }


        /// <summary>
        /// Gives one top-level item per root locator of each presentation link. Descendants are
        /// nested inside these items, not added to this list.
        /// </summary>
        private IEnumerable<TreeViewItemWrapper> GetElmList()
        {
            List<TreeViewItemWrapper> result = new List<TreeViewItemWrapper>();
            foreach (PresentationLink link in _dts.PresentationLinkList)
            {
                List<Loc> rootLocList = link.GetRootLoc();
                foreach (var loc in rootLocList)
                {
                    RecursiveAdd(null, loc, result, null);
                }
            }
            return result;
        }

        /// <summary>
        /// The recursive call passes the new item as the result list, so each child is added under
        /// its parent item. pTuple carries the outermost tuple down the branch.
        /// </summary>
        private void RecursiveAdd(PresentationArc pArc, Loc rootLoc, List<TreeViewItemWrapper> result, Element pTuple)
        {
            TreeViewItemWrapper item = TreeViewItemWrapper.FromLoc(rootLoc);
            //设置preferredLable

            if (pArc != null && pArc.PreferredLabel != null && pArc.PreferredLabel != "http://www.xbrl.org/2003/role/label")//opPref:preferrlabel
            {
                var labelList = _dts.LabelLinkList.GetLabelByRelativeUri(rootLoc.Element.RelativeUri);
                var config = _dts.Config;
                bool found = false;
                foreach (var kv in labelList)
                {
                    if (kv.Key.Role.Equals(config.LabelLinkRole))
                    {
                        var labels = kv.Value;
                        foreach (var label in labels)
                        {
                            if (label.Lang.Equals(CommonConst.GetDefaultLang()) &&
                                label.Role.Equals(pArc.PreferredLabel))
                            {
                                item.Text = label.Text;
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
            }


            // For nested tuples, the outer tuple stays in pTuple. An inner tuple and everything
            // under it get Tuple set to the outer one, because the else branch is reached only
            // when no tuple is being carried.
            if (pTuple != null)
            {
                item.Tuple = pTuple;
            }
            else if (item.Elm.IsTuple())
            {
                pTuple = item.Elm;
            }


            result.Add(item);
            List<Arc> arcs = new List<Arc>();

            arcs.AddRange(rootLoc.GetArc());

            // Children are ordered by ascending Order. List.Sort is not stable, so arcs with equal
            // Order can come out in any order.
            arcs.Sort(delegate(Arc t1, Arc t2) { return t1.Order.CompareTo(t2.Order); });
            foreach (var arc in arcs)
            {
                Loc loc = arc.GetLoc();
                // Arcs that are not PresentationArc pass null, so their targets get no
                // preferred-label lookup.
                RecursiveAdd(arc as PresentationArc, loc, item, pTuple);
            }
        }


        /// <summary>
        /// Each form string is split on backticks. For example, "A01`T`S`R 行浮动报表" gives Code A01,
        /// Title T, SubTitle S and Type ft_FloatRow.
        /// </summary>
        private IEnumerable<ListViewItemWrapper> GetFormList()
        {
            List<ListViewItemWrapper> formItems = new List<ListViewItemWrapper>();
            foreach (var form in _intf.DelGetFormList())
            {
                var items = form.Split('`');
                FormWrapper formWrapper = new FormWrapper();
                formWrapper.Code = items[0];
                formWrapper.Title = items[1];
                formWrapper.SubTitle = items[2];
                // The fourth field must match one of these five labels exactly; any other value
                // aborts the whole list with an exception.
                switch (items[3])
                {
                    case "X 行列固定报表":
                        formWrapper.Type = FormType.ft_Fix;
                        break;
                    case "R 行浮动报表":
                        formWrapper.Type = FormType.ft_FloatRow;
                        break;
                    case "C 列浮动报表":
                        formWrapper.Type = FormType.ft_FloatCol;
                        break;
                    case "W 文字信息表":
                        formWrapper.Type = FormType.ft_TxtInfo;
                        break;
                    case "F 附件信息表":
                        formWrapper.Type = FormType.ft_Attach;
                        break;
                    default:
                        throw new Exception("不支持的表单类型");
                }
                // The sub-items are fields 1 to 3: title, subtitle and the raw type label. In the
                // example above that is T, S and R 行浮动报表.
                var subItem = new string[3];
                Array.Copy(items, 1, subItem, 0, 3);
                formItems.Add(new ListViewItemWrapper()
                {
                    Key = formWrapper.Code,
                    Tag = formWrapper,
                    Text = formWrapper.Title,
                    SubItems = subItem,
                });

            }
            return formItems;
        }

        /// <summary>
        /// The casts expect the list items built by GetFormList, whose Tag is a FormWrapper.
        /// </summary>
        bool _ctrlFormList_AfterItemSelecting(IItemWrapperBase oldItem, IItemWrapperBase newItem)
        {
            _ctrlMapSet.LoadForm((newItem as ListViewItemWrapper).Tag as FormWrapper);
            return true;
        }

        bool _ctrlFormList_BeforeItemSelecting(IItemWrapperBase oldItem, IItemWrapperBase newItem)
        {
            return true;
        }

        /// <summary>
        /// The default config is created once, on first read, unless a value was assigned through
        /// the setter before that.
        /// </summary>
        private IConfig CurCfg
        {
            get
            {
                if (_curConfig == null)
                {
                    _curConfig = ConfigHelper.CreateDefConfig();
                }
                return _curConfig;
            }
            set { _curConfig = value; }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // The element tree is rebuilt from the current DTS, which replaces its items.
            _ctrlElmTree.Init(GetElmList());
        }


        public void ShowReportRuleSet()
        {
            // The rule dialog can be reopened later. Its result is ignored; only OK changes the
            // cache's XsdInfo.
            ShowRuleForm(GetElmList());
        }


        public void ShowRepeatMap()
        {
            // The form list is rebuilt from _intf on each call, so the dialog sees the current
            // forms together with the cache's DefMembers.
            var frm = new CheckRepeatMapForm(GetFormList(), _taxMapCache.DefMembers, _iniFileName);
            FormUtil.ShowModalForm(this, frm);
        }
    }
}
