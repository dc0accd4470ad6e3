/*
 * Runs sets of XBRL rule checks against a taxonomy set or an instance and records each outcome,
 * drawing it into a grid as it goes when a grid was supplied. Validate picks a run method from a
 * label and a version string. The 2012 and default branch calls fixed lists of rule objects with a
 * hard-coded total, while the 2013 branch first shows a condition dialog and then builds its rule
 * list by reflection over attribute-marked types. Each rule passes through AddValidateing or
 * AddValidateingNew, which call IValidate.Validate, append grid rows and a ValidateResult, advance
 * the shared counters and push counts and progress to SetTextEvent subscribers. AddListViewItem
 * can later redraw a grid from the collected list, and a separate group of members fills grid
 * cells on demand from a keyed cache of rule objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using JQGridViewControl;
using CaltaFen.XBRL.Validate.EDGARValidation;

namespace CaltaFen.XBRL.Validate
{
    /// <summary>
    /// The counters, _total and _resultList are instance state shared by every run method, so the
    /// figures of one run are only valid until the next call to Validate.
    /// </summary>
    public class ValidateManager 
    {
        /// <summary>
        /// Receivers get a value and the name of the control it is for: counts as strings such as
        /// "3项", progress text such as "11%", the current rule title, and an int percentage for
        /// "progressBar".
        /// </summary>
        public delegate void SetTextDelegate(object value, string ctrlName);
        public event SetTextDelegate SetTextEvent;

        #region 私有外部参数

        /// <summary>
        /// 已完成
        /// </summary>
        private int _finised;
        /// <summary>
        /// 已通过
        /// </summary>
        private int _passed;
        /// <summary>
        /// 未通过
        /// </summary>
        private int _unpassed;
        /// <summary>
        /// 总数
        /// </summary>
        private double _total;
        /// <summary>
        /// 进度
        /// </summary>
        private string _process;
        /// <summary>
        /// 正在校验
        /// </summary>
        private string _validating;

        /// <summary>
        /// When this is null (parameterless constructor), runs still fill _resultList but draw
        /// nothing and skip BeginUpdate/EndUpdate.
        /// </summary>
        private AxJQGridView _axJQGridView = null;

        #endregion 私有外部参数

        #region 新版

        /// <summary>
		/// 完成一项规则校验后添加到表格
		/// </summary>
		/// <param name="rule">校验规则</param>
		/// <param name="ruleTitle">规则标题</param>
		/// <param name="validataCase">校验参数</param>
        private void AddValidateing(IValidate rule, string ruleTitle, ValidateCase validataCase)
        {
            // The try/finally pairs BeginUpdate with EndUpdate, so the grid leaves update mode
            // even if rule.Validate or a cell call throws; the exception still propagates, and the
            // counters for that rule are not advanced.
            try
            {
                if (_axJQGridView != null)
                    _axJQGridView.BeginUpdate();
                // The title is stored before the rule runs but only reaches the label through
                // SetTextEvent after the rule has finished.
                this._validating = ruleTitle;
                ValidateResult validateResult = new ValidateResult();
                JQGridCell jqGridCell = null;
                // rule.Msg is read after this call, so the messages shown are whatever the rule
                // holds once Validate returns false.
                if (!rule.Validate(validataCase))
                {
                    // With ShowUnPass off, a failure adds neither rows nor a ValidateResult, yet
                    // it is still counted below.
                    if (this.ShowUnPass)
                    {
                        // Recreated for each failure so reasons from earlier rules do not carry
                        // over; every message is followed by a newline, so messages A and B give
                        // A, newline, B, newline.
                        _errMsg = new StringBuilder();
                        foreach (MsgItem item in rule.Msg.Msg)
                        {
                            _errMsg.Append(item.MsgInfo);
                            _errMsg.Append(Environment.NewLine);
                        }
                        if (_axJQGridView != null)
                        {
                            // The offsets assume the insert appends three rows. The grid keeps one
                            // blank row at its end, and this entry writes its title into that
                            // former last row (RowCount-4), its reasons into the first new row,
                            // uses the second new row as a spacer and leaves the third blank for
                            // the next entry. Example: from the constructor's 2 rows, RowCount
                            // becomes 5, with the title in row 1, reasons in row 2, the spacer in
                            // row 3 and row 4 left blank.
                            _axJQGridView.GridData.InsertMultiRow(_axJQGridView.GridData.RowCount, 3);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 4);
                            jqGridCell.CellData = string.Format("规则“{0}”：未通过{1}规则说明：{2}", ruleTitle, Environment.NewLine, rule.Define);
                            // ResultMsg keeps the title text and ErrorMsg the reason text;
                            // AddListViewItem later writes these two back into the same pair of
                            // cells.
                            validateResult.ResultMsg = jqGridCell.CellData;
                            validateResult.ValidateId = rule.ValidateId;
                            validateResult.Define = rule.Define;
                            validateResult.Passed = false;
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            // Failing cells use this FontColor value and passing cells 0x0055CC55;
                            // AddListViewItem repeats both values.
                            jqGridCell.FontColor = 0x000000ff;
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 4, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 3);
                            // Concatenating the StringBuilder uses its ToString, so the text ends
                            // with the newline that follows the last message.
                            jqGridCell.CellData = "原因：" + _errMsg;
                            validateResult.ErrorMsg = jqGridCell.CellData;
                            jqGridCell.CanInput = false;
                            jqGridCell.CanSelect = true;
                            jqGridCell.FontColor = 0x000000ff;

                            // "CanLocation" is set only on reason cells, and in this layout these
                            // are the only selectable cells.
                            jqGridCell.CellScript = "CanLocation";
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            // The spacer gets a fixed height of 20 instead of auto size.
                            _axJQGridView.GridData.set_RowHeights(_axJQGridView.GridData.RowCount - 2, 20);
                            _resultList.Add(validateResult);

                        }
                        else
                        {
                            // Without a grid, one result is added per message. Each message gets
                            // its own ValidateResult instance, so every entry keeps its own text.
                            foreach (MsgItem msgItem in rule.Msg.Msg)
                            {
                                validateResult = new ValidateResult();
                                // On this path ResultMsg holds a single message rather than the
                                // rule title, and ErrorMsg is never assigned; AddListViewItem
                                // still places both into the title and reason cells.
                                validateResult.ResultMsg = msgItem.MsgInfo;
                                validateResult.Passed = false;
                                validateResult.Define = rule.Define;
                                validateResult.ValidateId = rule.ValidateId;
                                _resultList.Add(validateResult);
                            }
                        }

                    }
                    // The counters rise whether or not anything was shown.
                    this._unpassed++;
                    this._finised++;
                    // _total is a double, so this is not integer division: the 3rd of 27 rules
                    // gives 3/27*100 ≈ 11.1, which the int cast truncates to "11%".
                    this._process = ((int)((this._finised / this._total) * 100.0)) + "%";
                }
                else
                {
                    // With ShowPass off, a pass adds nothing but is still counted.
                    if (this.ShowPass)
                    {
                        if (_axJQGridView != null)
                        {
                            // A pass appends two rows. The title goes into the former blank last
                            // row (RowCount-3), the first new row is the spacer, and the second
                            // stays blank for the next entry. Example: from 2 rows, RowCount
                            // becomes 4, with the title in row 1, the spacer in row 2 and row 3
                            // blank.
                            _axJQGridView.GridData.InsertMultiRow(_axJQGridView.GridData.RowCount, 2);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 3);
                            jqGridCell.CellData = "规则" + ruleTitle + "：通过" + Environment.NewLine + "规则说明：" + rule.Define;
                            validateResult.ResultMsg = jqGridCell.CellData;
                            validateResult.ValidateId = rule.ValidateId;
                            validateResult.Passed = true;
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            jqGridCell.FontColor = 0x0055CC55;
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            _axJQGridView.GridData.set_RowHeights(_axJQGridView.GridData.RowCount - 2, 20);
                        }
                        // This is added even without a grid; in that case none of its fields are
                        // assigned here, and on this path Define is never assigned.
                        _resultList.Add(validateResult);
                    }
                    this._passed++;
                    this._finised++;
                    this._process = ((int)((this._finised / this._total) * 100.0)) + "%";
                }
                // Without a subscriber no label is updated and DoEvents is not called, so the
                // window gets no chance to repaint between rules.
                if (SetTextEvent != null)
                {
                    SetTextEvent(this._finised + "项", "labFinished");
                    SetTextEvent(this._passed + "项", "labPassed");
                    SetTextEvent(this._unpassed + "项", "labUnPassed");
                    SetTextEvent(this._process, "labProcess");
                    SetTextEvent(this._validating, "labValidating");
                    // The same truncated percentage goes to the progress bar as an int; it reaches
                    // 100 when _finised equals _total after the last rule.
                    SetTextEvent((int)((this._finised / this._total) * 100.0), "progressBar");
                    // Application.DoEvents processes pending window messages inside this
                    // synchronous loop, so the labels repaint and user input can be handled while
                    // rules are still running.
                    Application.DoEvents();
                }
            }
            finally
            {
                if (_axJQGridView != null)
                    _axJQGridView.EndUpdate();
            }
        }
        /// <summary>
        /// Performs exactly the same steps as AddValidateing and is used by the 2013 runs, so any
        /// change to layout, results or counting must be made in both to keep their output alike.
        /// </summary>
        private void AddValidateingNew(IValidate rule, string ruleTitle, ValidateCase parameter)
        {
            try
            {
                if (_axJQGridView != null)
                    _axJQGridView.BeginUpdate();
                this._validating = ruleTitle;
                ValidateResult validateResult = new ValidateResult();
                JQGridCell jqGridCell = null;
                if (!rule.Validate(parameter))
                {
                    if (this.ShowUnPass)
                    {
                        _errMsg = new StringBuilder();
                        foreach (MsgItem item in rule.Msg.Msg)
                        {
                            _errMsg.Append(item.MsgInfo);
                            _errMsg.Append(Environment.NewLine);
                        }
                        if (_axJQGridView != null)
                        {
                            _axJQGridView.GridData.InsertMultiRow(_axJQGridView.GridData.RowCount, 3);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 4);
                            jqGridCell.CellData = string.Format("规则“{0}”：未通过{1}规则说明：{2}", ruleTitle, Environment.NewLine, rule.Define);
                            validateResult.ResultMsg = jqGridCell.CellData;
                            validateResult.ValidateId = rule.ValidateId;
                            validateResult.Define = rule.Define;
                            validateResult.Passed = false;
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            jqGridCell.FontColor = 0x000000ff;
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 4, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 3);
                            jqGridCell.CellData = "原因：" + _errMsg;
                            validateResult.ErrorMsg = jqGridCell.CellData;
                            jqGridCell.CanInput = false;
                            jqGridCell.CanSelect = true;
                            jqGridCell.FontColor = 0x000000ff;

                            jqGridCell.CellScript = "CanLocation";
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            _axJQGridView.GridData.set_RowHeights(_axJQGridView.GridData.RowCount - 2, 20);
                            _resultList.Add(validateResult);

                        }
                        else
                        {
                            foreach (MsgItem msgItem in rule.Msg.Msg)
                            {
                                validateResult = new ValidateResult();
                                validateResult.ResultMsg = msgItem.MsgInfo;
                                validateResult.Passed = false;
                                validateResult.Define = rule.Define;
                                validateResult.ValidateId = rule.ValidateId;
                                _resultList.Add(validateResult);
                            }
                        }

                    }
                    this._unpassed++;
                    this._finised++;
                    this._process = ((int)((this._finised / this._total) * 100.0)) + "%";
                }
                else
                {
                    if (this.ShowPass)
                    {
                        if (_axJQGridView != null)
                        {
                            _axJQGridView.GridData.InsertMultiRow(_axJQGridView.GridData.RowCount, 2);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 3);
                            jqGridCell.CellData = "规则" + ruleTitle + "：通过" + Environment.NewLine + "规则说明：" + rule.Define;
                            validateResult.ResultMsg = jqGridCell.CellData;
                            validateResult.ValidateId = rule.ValidateId;
                            validateResult.Passed = true;
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            jqGridCell.FontColor = 0x0055CC55;
                            jqGridCell.WrapLine = true;
                            _axJQGridView.GridData.set_RowAutoSize(_axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = _axJQGridView.GridData.GetCell(1, _axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            _axJQGridView.GridData.set_RowHeights(_axJQGridView.GridData.RowCount - 2, 20);
                        }
                        _resultList.Add(validateResult);
                    }
                    this._passed++;
                    this._finised++;
                    this._process = ((int)((this._finised / this._total) * 100.0)) + "%";
                }
                if (SetTextEvent != null)
                {
                    SetTextEvent(this._finised + "项", "labFinished");
                    SetTextEvent(this._passed + "项", "labPassed");
                    SetTextEvent(this._unpassed + "项", "labUnPassed");
                    SetTextEvent(this._process, "labProcess");
                    SetTextEvent(this._validating, "labValidating");
                    SetTextEvent((int)((this._finised / this._total) * 100.0), "progressBar");
                    Application.DoEvents();
                }
            }
            finally
            {
                if (_axJQGridView != null)
                    _axJQGridView.EndUpdate();
            }
        }

        /// <summary>
        /// Dts is taken from CurInstance.DTS, so CurInstance must be set; otherwise this throws
        /// before _resultList is replaced. Validate has already zeroed the counters.
        /// </summary>
        private void EDGARInstanceRuleValidation()
        {
            //初始化
            ValidateCase validateParameter = new ValidateCase();
            validateParameter.Dts = this.CurInstance.DTS;
            validateParameter.Instance = this.CurInstance;

            // This must equal the number of AddValidateing calls below, or progress will not end
            // at 100%; adding a rule means raising it.
            _total = 5;

            // Results of the previous run are dropped here, not in Validate.
            _resultList = new List<ValidateResult>();
            No6_3_3 no6_3_3 = new No6_3_3();
            this.AddValidateing(no6_3_3, "6.3.3", validateParameter);

            No6_3_11 no6_3_11 = new No6_3_11();
            this.AddValidateing(no6_3_11, "6.3.11", validateParameter);

            No6_16_1 no6_16_1 = new No6_16_1();
            this.AddValidateing(no6_16_1, "6.16.1", validateParameter);

            No6_16_5 no6_16_5 = new No6_16_5();
            this.AddValidateing(no6_16_5, "6.16.5", validateParameter);

            No6_16_6 no6_16_6 = new No6_16_6();
            this.AddValidateing(no6_16_6, "6.16.6", validateParameter);
            // Only the label is cleared; _validating still holds the last title.
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        /// <summary>
        /// This runs the same five rules as the instance check does, on CurDts; CurInstance may be
        /// null, and the rules then check the taxonomy's files alone.
        /// </summary>
        private void EDGARRuleValidation()
        {
            //初始化
            ValidateCase validateParameter = new ValidateCase();
            // Dts comes from CurDts here rather than from the instance as in
            // EDGARInstanceRuleValidation.
            validateParameter.Dts = this.CurDts;
            validateParameter.Instance = this.CurInstance;

            _total = 5;

            _resultList = new List<ValidateResult>();
            No6_3_3 no6_3_3 = new No6_3_3();
            this.AddValidateing(no6_3_3, "6.3.3", validateParameter);

            No6_3_11 no6_3_11 = new No6_3_11();
            this.AddValidateing(no6_3_11, "6.3.11", validateParameter);

            No6_16_1 no6_16_1 = new No6_16_1();
            this.AddValidateing(no6_16_1, "6.16.1", validateParameter);

            No6_16_5 no6_16_5 = new No6_16_5();
            this.AddValidateing(no6_16_5, "6.16.5", validateParameter);

            No6_16_6 no6_16_6 = new No6_16_6();
            this.AddValidateing(no6_16_6, "6.16.6", validateParameter);
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        #endregion 新版
        #region 属性
        /// <summary>
        /// 错误信息
        /// </summary>
        private StringBuilder _errMsg = new StringBuilder();

        /// <summary>
        /// Returns an empty string whatever has run.
        /// </summary>
        public string ValidateId
        {
            get { return string.Empty; }
        }

        public string Define
        {
            get { return string.Empty; }
        }

        public ValidateMsg Msg { get; set; }       

        /// <summary>
        /// Read during a run and again by AddListViewItem.
        /// </summary>
        public bool ShowUnPass { get; set; }

        public bool ShowPass { get; set; }

        /// <summary>
        /// Replaced, not cleared, by each run method; it lists results in the order the rules ran.
        /// </summary>
        public List<ValidateResult> _resultList { get; private set; }

        public DTS CurDts { get; set; }
        public Instance CurInstance { get; set; }
       
        #endregion end 属性

        /// <summary>
        /// Without a grid, failures are recorded one ValidateResult per message by the no-grid
        /// branch.
        /// </summary>
        public ValidateManager()
        {
            this._axJQGridView = null;
        }

        /// <summary>
        /// Sets up a 2×2 grid with row 0 and column 0 hidden, leaving row 1 of column 1 as the
        /// blank trailing row the first entry fills. axJQGridView must not be null.
        /// </summary>
        public ValidateManager(AxJQGridView axJQGridView)
        {
            _errMsg = new StringBuilder();
            this._axJQGridView = axJQGridView;
            axJQGridView.GridData.Reset(2, 2);
            axJQGridView.set_RowVisible(0, false);
            axJQGridView.set_ColVisible(0, false);
            axJQGridView.GridData.set_ColWidths(1, 663);
             
        }

        /// <summary>
        /// Taxonomy-only run: only Dts is set on the case. 27 matches the number of rules called
        /// below.
        /// </summary>
        private void NationalRuleValidation()
        {
            //初始化
            _total = 27;
            ValidateCase validateParameter = new ValidateCase();
            validateParameter.Dts = this.CurDts;

            _resultList = new List<ValidateResult>();
            No3_13 no3_13 = new No3_13();
            this.AddValidateing(no3_13, "3.13", validateParameter);

            // The NationalValidation. prefix binds this and the other qualified rule classes to
            // that namespace while NationalValidation2013 is imported as well.
            NationalValidation.No3_14 no3_14 = new NationalValidation.No3_14();
            this.AddValidateing(no3_14, "3.14", validateParameter);

            No3_15_2 no3_15_2 = new No3_15_2();
            this.AddValidateing(no3_15_2, "3.15.2", validateParameter);

            No3_17_1 no3_17_1 = new No3_17_1();
            this.AddValidateing(no3_17_1, "3.17.1", validateParameter);

            No3_17_2 no3_17_2 = new No3_17_2();
            this.AddValidateing(no3_17_2, "3.17.2", validateParameter);

            No3_17_3 no3_17_3 = new No3_17_3();
            this.AddValidateing(no3_17_3, "3.17.3", validateParameter);

            No3_17_4 no3_17_4 = new No3_17_4();
            this.AddValidateing(no3_17_4, "3.17.4", validateParameter);

            No3_17_5 no3_17_5 = new No3_17_5();
            this.AddValidateing(no3_17_5, "3.17.5", validateParameter);

            No3_17_6 no3_17_6 = new No3_17_6();
            this.AddValidateing(no3_17_6, "3.17.6", validateParameter);

            No3_17_7 no3_17_7 = new No3_17_7();
            this.AddValidateing(no3_17_7, "3.17.7", validateParameter);

            No3_17_8 no3_17_8 = new No3_17_8();
            this.AddValidateing(no3_17_8, "3.17.8", validateParameter);

            No3_17_9 no3_17_9 = new No3_17_9();
            this.AddValidateing(no3_17_9, "3.17.9", validateParameter);

            No4_18 no4_18 = new No4_18();
            this.AddValidateing(no4_18, "4.18", validateParameter);

            No4_19_1 no4_19_1 = new No4_19_1();
            this.AddValidateing(no4_19_1, "4.19.1", validateParameter);

            No4_19_2 no4_19_2 = new No4_19_2();
            this.AddValidateing(no4_19_2, "4.19.2", validateParameter);

            No4_19_6 no4_19_6 = new No4_19_6();
            this.AddValidateing(no4_19_6, "4.19.6", validateParameter);

            NationalValidation.No4_20_3 no4_20_3 = new NationalValidation.No4_20_3();
            this.AddValidateing(no4_20_3, "4.20.3", validateParameter);

            NationalValidation.No4_20_4 no4_20_4 = new NationalValidation.No4_20_4();
            this.AddValidateing(no4_20_4, "4.20.4", validateParameter);

            NationalValidation.No4_21_1 no4_21_1 = new NationalValidation.No4_21_1();
            this.AddValidateing(no4_21_1, "4.21.1", validateParameter);

            No4_21_2 no4_21_2 = new No4_21_2();
            this.AddValidateing(no4_21_2, "4.21.2", validateParameter);

            NationalValidation.No4_21_3 no4_21_3 = new NationalValidation.No4_21_3();
            this.AddValidateing(no4_21_3, "4.21.3", validateParameter);

            NationalValidation.No4_22_1 no4_22_1 = new NationalValidation.No4_22_1();
            this.AddValidateing(no4_22_1, "4.22.1", validateParameter);

            NationalValidation.No4_22_2 no4_22_2 = new NationalValidation.No4_22_2();
            this.AddValidateing(no4_22_2, "4.22.2", validateParameter);

            NationalValidation.No4_22_3 no4_22_3 = new NationalValidation.No4_22_3();
            this.AddValidateing(no4_22_3, "4.22.3", validateParameter);

            No4_23 no4_23 = new No4_23();
            this.AddValidateing(no4_23, "4.23", validateParameter);

            No4_25_5 no4_25_5 = new No4_25_5();
            this.AddValidateing(no4_25_5, "4.25.5", validateParameter);

            No4_25_6 no4_25_6 = new No4_25_6();
            this.AddValidateing(no4_25_6, "4.25.6", validateParameter);
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        /// <summary>
        /// CurInstance must not be null. _total of 13 matches the 13 rules below, with Other
        /// counted last.
        /// </summary>
        private void NationalInstanceRuleValidation()
        {

            _total = 13;
            ValidateCase validateParameter = new ValidateCase();
            validateParameter.Dts = this.CurInstance.DTS;
            validateParameter.Instance = this.CurInstance;

            _resultList = new List<ValidateResult>();
            No3_15_5 no3_15_5 = new No3_15_5();
            this.AddValidateing(no3_15_5, "3.15.5", validateParameter);

            NationalValidation.No4_20_1 no4_20_1 = new NationalValidation.No4_20_1();
            // Only this rule also receives CurDts, on top of the instance's own DTS carried in
            // validateParameter.
            no4_20_1.CurDts = this.CurDts;
            this.AddValidateing(no4_20_1, "4.20.1", validateParameter);

            No5_26 no5_26 = new No5_26();
            this.AddValidateing(no5_26, "5.26", validateParameter);

            NationalValidation.No5_28_1 no5_28_1 = new NationalValidation.No5_28_1();
            this.AddValidateing(no5_28_1, "5.28.1", validateParameter);

            No5_28_3 no5_28_3 = new No5_28_3();
            this.AddValidateing(no5_28_3, "5.28.3", validateParameter);

            No5_28_4 no5_28_4 = new No5_28_4();
            this.AddValidateing(no5_28_4, "5.28.4", validateParameter);

            No5_28_5 no5_28_5 = new No5_28_5();
            this.AddValidateing(no5_28_5, "5.28.5", validateParameter);

            No5_28_6 no5_28_6 = new No5_28_6();
            this.AddValidateing(no5_28_6, "5.28.6", validateParameter);

            No5_28_8 no5_28_8 = new No5_28_8();
            this.AddValidateing(no5_28_8, "5.28.8", validateParameter);

            NationalValidation.No5_29_1 no5_29_1 = new NationalValidation.No5_29_1();
            this.AddValidateing(no5_29_1, "5.29.1", validateParameter);

            NationalValidation.No5_29_3 no5_29_3 = new NationalValidation.No5_29_3();
            this.AddValidateing(no5_29_3, "5.29.3", validateParameter);

            NationalValidation.No5_29_4 no5_29_4 = new NationalValidation.No5_29_4();
            this.AddValidateing(no5_29_4, "5.29.4", validateParameter);

            Other other = new Other();
            this.AddValidateing(other, "其他", validateParameter);
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        /// <summary>
        /// _resultList is reset before the dialog, so cancelling leaves an empty list, zeroed
        /// counters and _total still holding the value from the previous run.
        /// </summary>
        private void NationalRuleValidation2013()
        {
            //初始化
            _resultList = new List<ValidateResult>();
            ValidateCase validateParameter = new ValidateCase();
            validateParameter.Dts = this.CurDts;
            // The dialog receives the same ValidateCase that every rule gets afterwards; only
            // DialogResult.OK continues.
            CasValidateConditionForm form = new CasValidateConditionForm(validateParameter);
            if (form.ShowDialog() != DialogResult.OK) return;

            List<IValidate> validates = new List<IValidate>();
            // Scans every type in the assembly of this object's runtime type. Because inherit is
            // false the attribute must be declared on the rule class itself, and only the first
            // such attribute is read.
            foreach (Type type in this.GetType().Assembly.GetTypes())
            {
                var objs = type.GetCustomAttributes(typeof(XbrlValidateAttribute), false);
                if (objs.Length > 0)
                {
                    XbrlValidateAttribute att = (XbrlValidateAttribute)objs[0];
                    // Keeps rules marked "CAS" whose Type is vt_Tax or vt_All; the instance run
                    // keeps vt_Ins or vt_All, so vt_All rules run in both.
                    if (att.ValidateId == "CAS")
                    {
                        if (att.Type == ValidateType.vt_Tax || att.Type == ValidateType.vt_All)
                        {
                            // The type needs a public parameterless constructor: otherwise
                            // GetConstructor returns null and the Invoke call throws. A marked
                            // type that does not implement IValidate fails the cast.
                            IValidate validate = (IValidate)type.GetConstructor(new Type[] { }).Invoke(new object[] { });
                            validates.Add(validate);
                        }
                    }
                }
            }
            // Progress reaches 100% at the last rule found; if none are found the loop never runs,
            // so no division takes place.
            _total = validates.Count;
            // Rules run in the order GetTypes yielded them; the list is not sorted by id.
            foreach (IValidate validate in validates)
            {
                // The rule's own ValidateId serves as the title in the grid and the labels.
                this.AddValidateingNew(validate, validate.ValidateId, validateParameter);
            }
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        /// <summary>
        /// Only Instance is set on the case and Dts stays unset, whereas the 2012 instance run also
        /// sets Dts from the instance.
        /// </summary>
        private void NationalInstanceRuleValidation2013()
        {
            _resultList = new List<ValidateResult>();
            ValidateCase validateParameter = new ValidateCase();
            validateParameter.Instance = this.CurInstance;
            CasValidateConditionForm form = new CasValidateConditionForm(validateParameter);
            if (form.ShowDialog() != DialogResult.OK) return;

            List<IValidate> validates = new List<IValidate>();
            foreach (Type type in this.GetType().Assembly.GetTypes())
            {
                var objs = type.GetCustomAttributes(typeof(XbrlValidateAttribute), false);
                if (objs.Length > 0)
                {
                    XbrlValidateAttribute att = (XbrlValidateAttribute)objs[0];
                    if (att.ValidateId == "CAS")
                    {
                        if (att.Type == ValidateType.vt_Ins || att.Type == ValidateType.vt_All)
                        {
                            IValidate validate = (IValidate)type.GetConstructor(new Type[] { }).Invoke(new object[] { });
                            validates.Add(validate);
                        }
                    }
                }
            }
            _total = validates.Count;
            foreach (IValidate validate in validates)
            {
                this.AddValidateingNew(validate, validate.ValidateId, validateParameter);
            }
            if (SetTextEvent != null)
                SetTextEvent(string.Empty, "labValidating");
        }

        /// <summary>
        /// Resets the three counters and then dispatches on obj.ToString() against four fixed
        /// labels, so obj must not be null. Any other label runs nothing and leaves _resultList
        /// from the last run. The method returns true in every case, so pass or fail must be read
        /// from the counters or _resultList.
        /// </summary>
        public bool Validate(object obj, string version)
        {
            this._finised = 0;
            this._passed = 0;
            this._unpassed = 0;
            switch (obj.ToString())
            {
                case "财政部分类标准编报规则校验":
                    // Null, empty or "2012" selects the fixed rule lists; any other version
                    // string, such as "2013", selects the attribute-scanned rules.
                    if (string.IsNullOrEmpty(version) || "2012".Equals(version))
                        NationalRuleValidation();
                    else
                        NationalRuleValidation2013();
                    break;
                case "财政部实例文档编报规则校验":
                    if (string.IsNullOrEmpty(version) || "2012".Equals(version))
                        NationalInstanceRuleValidation();
                    else
                        NationalInstanceRuleValidation2013();
                    break;
                // The EDGAR runs ignore version.
                case "实例文档EDGAR规则校验":
                    EDGARInstanceRuleValidation();
                    break;
                case "分类标准EDGAR规则校验":
                    EDGARRuleValidation();
                    break;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds a grid from _resultList using the current ShowPass/ShowUnPass, so changing
        /// those flags after a run changes what is drawn, but results suppressed during the run
        /// were never recorded and cannot reappear. _resultList must already exist; if it is null,
        /// the Count call throws inside the try and EndUpdate still runs.
        /// </summary>
        public void AddListViewItem(AxJQGridView axJQGridView)
        {
            try
            {
                axJQGridView.BeginUpdate();
                // The same reset as in the constructor, so the row offsets start from the two-row
                // state with one blank trailing row.
                axJQGridView.GridData.Reset(2, 2);
                axJQGridView.set_RowVisible(0, false);
                axJQGridView.set_ColVisible(0, false);
                axJQGridView.GridData.set_ColWidths(1, 663);
                if (_resultList.Count > 0)
                {
                    JQGridCell jqGridCell = null;
                    foreach (ValidateResult result in _resultList)
                    {
                        if (result.Passed && this.ShowPass)
                        {
                            // Same offsets as the live pass layout, except that the spacer height
                            // here is 10 instead of 20.
                            axJQGridView.GridData.InsertMultiRow(axJQGridView.GridData.RowCount, 2);
                            jqGridCell = axJQGridView.GridData.GetCell(1, axJQGridView.GridData.RowCount - 3);
                            jqGridCell.CellData = result.ResultMsg;
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            jqGridCell.FontColor = 0x0055CC55;
                            jqGridCell.WrapLine = true;
                            axJQGridView.GridData.set_RowAutoSize(axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = axJQGridView.GridData.GetCell(1, axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            axJQGridView.GridData.set_RowHeights(axJQGridView.GridData.RowCount - 2, 10);
                        }
                        else if (!result.Passed && this.ShowUnPass)
                        {
                            axJQGridView.GridData.InsertMultiRow(axJQGridView.GridData.RowCount, 3);
                            // For results recorded without a grid, ResultMsg is a single message
                            // and ErrorMsg was never assigned on that path.
                            jqGridCell = axJQGridView.GridData.GetCell(1, axJQGridView.GridData.RowCount - 4);
                            jqGridCell.CellData = result.ResultMsg;
                            jqGridCell.CanModify = false;
                            // The title cell is selectable here, unlike in the live failure
                            // layout.
                            jqGridCell.CanSelect = true;
                            jqGridCell.FontColor = 0x000000ff;
                            jqGridCell.WrapLine = true;
                            axJQGridView.GridData.set_RowAutoSize(axJQGridView.GridData.RowCount - 4, true);
                            jqGridCell = axJQGridView.GridData.GetCell(1, axJQGridView.GridData.RowCount - 3);
                            jqGridCell.CellData = result.ErrorMsg;
                            jqGridCell.CanModify = false;
                            jqGridCell.FontColor = 0x000000ff;

                            jqGridCell.CellScript = "CanLocation";
                            jqGridCell.WrapLine = true;
                            axJQGridView.GridData.set_RowAutoSize(axJQGridView.GridData.RowCount - 3, true);
                            jqGridCell = axJQGridView.GridData.GetCell(1, axJQGridView.GridData.RowCount - 2);
                            jqGridCell.CanModify = false;
                            jqGridCell.CanSelect = false;
                            axJQGridView.GridData.set_RowHeights(axJQGridView.GridData.RowCount - 2, 10);
                        }
                    }
                }
            }
            finally
            {
                axJQGridView.EndUpdate();
            }
        }
        #region 分解确认信息位表格方法

        /// <summary>
        /// ORs two option bits into ActOptions, keeping any bits already set.
        /// </summary>
        private void InitGridStyle()
        {
            this._gridResult.ActOptions |= 0x800;
            this._gridResult.ActOptions |= 0x1000;
        }

        private void InitGridTitle()
        {
            this._gridTitles = new string[] { "编号"};
        }

        /// <summary>
        /// Each call adds another subscription, so calling it twice makes the handler run twice for
        /// each request.
        /// </summary>
        private void BindGridEvent()
        {
            this._gridResult.OnGetCellData += new AxJQGridViewControl.IJQGridViewEvents_OnGetCellDataEventHandler(this._gridResult_OnGetCellData);
        }

        /// <summary>
        /// Supplies cell text on demand: row 1 returns column headings, and other rows look up
        /// their rule through the key in column 0's CellScript. Setting e.handled marks the
        /// returned text as used; every other cell returns null with handled left unchanged.
        /// </summary>
        private string _gridResult_OnGetCellData(object sender, AxJQGridViewControl.IJQGridViewEvents_OnGetCellDataEvent e)
        {
            if (e.rowNum == 1)
            {
                switch (e.colNum)
                {
                    case 1:
                        e.handled = true;
                        return "编号";
                    case 2:
                        e.handled = true;
                        return "结果";
                    case 3:
                        e.handled = true;
                        return "计数";
                    case 4:
                        e.handled = true;
                        return "说明";
                }
            }
            else
            {
                string cellScript = this._gridResult.GridData.GetCell(0, e.rowNum).CellScript;
                if (!string.IsNullOrEmpty(cellScript))
                {
                    IValidate rule;
                    int idx;
                    // idx -1 marks a rule summary row; idx 0 or above marks one message row of
                    // that rule.
                    FindRule(cellScript, out rule, out idx);
                    // If the key is not in the cache, rule is null and idx stays -1, so the
                    // summary branch would throw on rule.ValidateId; every key must therefore
                    // exist in _cacheValidateResult.
                    if (idx == -1)
                    {
                        switch (e.colNum)
                        {
                            case 1:
                                e.handled = true;
                                return rule.ValidateId;
                            case 2:
                                e.handled = true;
                                // Any message at all counts as failure: Msg.Count above zero shows
                                // 不通过.
                                return rule.Msg.Count > 0 ? "不通过" : "通过";
                            case 3:
                                e.handled = true;
                                return (rule.Msg.Count).ToString();
                            case 4:
                                e.handled = true;
                                return rule.Define;
                        }

                    }
                    else
                    {
                        switch (e.colNum)
                        {
                            case 3:
                                e.handled = true;
                                // One-based numbering: idx 0 shows "1".
                                return (idx + 1).ToString();
                            case 4:
                                e.handled = true;
                                return rule.Msg.Msg[idx].MsgInfo;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// The key is either a cache key alone or a cache key, a backtick and an index. Example:
        /// "R1`2" looks up "R1" and sets idx to 2, so the row shows "3" and the third message. On a
        /// cache miss idx stays -1 whatever the suffix, a non-numeric suffix makes int.Parse throw
        /// FormatException, and parts after the second are ignored. _cacheValidateResult must be
        /// assigned first, since TryGetValue on null throws.
        /// </summary>
        private void FindRule(string key, out IValidate rule, out int idx)
        {
            idx = -1;
            string[] parts = key.Split('`');
            string cacheKey = parts[0];
            if (_cacheValidateResult.TryGetValue(cacheKey, out rule))
            {
                if (parts.Length > 1)
                    idx = int.Parse(parts[1]);
            }
        }

        /// <summary>
        /// The grid whose cells _gridResult_OnGetCellData fills; each row's key sits in the
        /// CellScript of its column 0.
        /// </summary>
        private AxJQGridView _gridResult;

        /// <summary>
        /// 表格分解确认信息中的标题头
        /// </summary>
        private string[] _gridTitles;

        /// <summary>
        /// Maps the key part of a CellScript to its rule object; it starts out null.
        /// </summary>
        private Dictionary<string, IValidate> _cacheValidateResult = null;
    }
}
