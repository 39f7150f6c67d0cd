/*
 * Wraps one imported row or sheet for checking before import: a subclass constructor reads raw
 * cell values into typed properties, then Validate runs local checks and a server lookup. Findings
 * go into four dictionaries keyed by column index. Faults holds cells that could not be read,
 * Errors holds required values that are blank, Replaces holds values matching a pattern, and
 * Comers holds values the lookup treats as new. The base class's hooks all pass; subclasses
 * override them, and Validate calls them in a fixed order: basic, replace, then comer.
 */
using App.Text;
using Galvito.Api.Common.HttpClients;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galvito.Import
{
    /// <summary>
    /// Base for import records; each Has* getter reports whether its dictionary holds any entry,
    /// and the empty setters discard assignments.
    /// </summary>
    public class GalvetraSheet
    {
        static readonly ILog _log = LogManager.GetLogger(typeof(GalvetraSheet));
        public GalvetraSheet()
        {
            // The dictionaries are created here so subclass constructors can Add to them straight
            // away, since the base constructor runs first.
            Faults = new Dictionary<int, Fault>();
            Errors = new Dictionary<int, string>();
            Replaces = new Dictionary<int, Replacer>();
            Comers = new Dictionary<int, Comer>();
        }

        public int Index { get; set; }

        public bool IsIgnore { get; protected set; } = false;

        public bool IsFaltType { get; protected set; } = false;

        public bool IsEmpty { get; protected set; } = false;

        public Dictionary<int, Fault> Faults { get; protected set; } = default;
        public bool HasFault
        {
            get { if (Faults != null && Faults.Count > 0) { return true; } return false; }
            private set { }
        }

        public Dictionary<int, string> Errors { get; protected set; } = default;
        public bool HasError
        {
            get { if (Errors != null && Errors.Count > 0) { return true; } return false; }
            private set { }
        }

        public Dictionary<int, Replacer> Replaces { get; protected set; } = default;
        public bool HasReplace
        {
            get { if (Replaces != null && Replaces.Count > 0) { return true; } return false; }
            private set { }
        }

        public Dictionary<int, Comer> Comers { get; protected set; } = default;
        public bool HasComer
        {
            get { if (Comers != null && Comers.Count > 0) { return true; } return false; }
            private set { }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <returns></returns>
        public async Task<bool> Validate()
        {
            // Ignored or empty records return false with no hook run, so no dictionary is filled
            // for them.
            if (IsIgnore || IsEmpty)
            {
                return false;
            }
            var result = true;
            // Both local checks run even when the first fails, so Errors and Replaces are each
            // filled in one pass; an exception is logged and leaves result as it was, which may
            // still be true.
            try
            {
                //静态检验
                if (!ValidateBasic())
                    result = false;
                //替换验证
                if (!ValidateReplace())
                    result = false;
            }
            catch (Exception ex)
            {
                _log.Error(string.Format(StringTable.GetText141(), Index), ex);
            }
            // The server check runs in its own try even after a local failure; its answer is only
            // logged and never changes the returned value.
            try
            {
                //网络端验证
                var hasComer = await ValidateComer();
                _log.Warn(string.Format(StringTable.GetText142(), hasComer, Comers.Count));
            }
            catch (Exception ex)
            {
                _log.Error(string.Format(StringTable.GetText141(), Index), ex);
            }
            return result;
        }

        /// <summary>
        /// 基本的验证
        /// 能保存到本地的验证
        /// </summary>
        /// <returns></returns>
        protected virtual bool ValidateBasic()
        {
            return true;
        }

        /// <summary>
        /// 对基本信息进行替换
        /// </summary>
        /// <returns></returns>
        protected virtual bool ValidateReplace()
        {
            return true;
        }

        /// <summary>
        /// 对count和comers进行统计
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<bool> ValidateComer()
        {
            // Base hook reports no new values and leaves Comers untouched.
            return await Task.Run(() => { return false; });
        }
    }

    /// <summary>
    /// Production order header; every property is kept as text, and its local checks always pass.
    /// </summary>
    public class GalvetraProductionOrderSheet : GalvetraSheet
    {
        static readonly ILog _log = LogManager.GetLogger(typeof(GalvetraProductionOrderSheet));
        public string Order { get; set; }
        public string OrderType { get; set; }
        public string Plant { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string Quantity { get; set; }
        public string BasicFinishDate { get; set; }

        /// <summary>
        /// 验证，不验证数值的有效性已经相关的整体业务
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateBasic()
        {
            return true;
        }

        /// <summary>
        /// 替换无法导出的字符
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateReplace()
        {
            return true;
        }

        /// <summary>
        /// 后端统计是否存在
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> ValidateComer()
        {
            _log.Debug(StringTable.GetText147() + this.Order);
            // Blank order numbers skip the lookup. A null response or null data counts the order
            // as new, recorded under fixed key 1 rather than a column index; the method returns
            // true either way.
            if (!string.IsNullOrWhiteSpace(Order))
            {
                var rsp = await ApiManager.instance.TrcApi.GetProductionOrderByOrderNumberAsync(Order);
                if (rsp == null || rsp.data == null)
                {
                    Comers.Add(1, Comer.NewOne);
                }
            }
            return true;
        }

        public string ToJson()
        {
            // Serializes the public state with default Newtonsoft settings, so the inherited
            // dictionaries and Has* flags are included.
            return JsonConvert.SerializeObject(this);
        }
    }

    /// <summary>
    /// One material line from a grid; column positions come from HxRowConfig, so every dictionary
    /// key here is the configured column index of the cell concerned.
    /// </summary>
    public class GalvetraMaterialRow : GalvetraSheet
    {
        static readonly ILog _log = LogManager.GetLogger(typeof(GalvetraMaterialRow));

        public HxRowConfig config;

        public System.Windows.Forms.DataGridViewRow _itemArray;

        public string RoutingCode { get; set; }

        public string BomSequenceCode { get; set; }

        public string MaterialCode { get; set; }

        public string MaterialName { get; set; }

        public double RequirementQuantity { get; set; }

        public string BaseUnitOfMeasure { get; set; }

        public string BomSequence { get; set; }

        /// <summary>
        /// Builds an ignored placeholder: no cell is read and Validate returns false at once.
        /// </summary>
        public GalvetraMaterialRow(int index, HxRowConfig config)
        {
            Index = index;
            IsIgnore = true;
        }

        public GalvetraMaterialRow(int index, HxRowConfig config, System.Windows.Forms.DataGridViewRow row)
        {
            Index = index;
            _itemArray = row;
            this.config = config;
            // Cells are read during construction, so Faults and IsEmpty are already set before
            // Validate is called.
            ValidateRowData();
        }

        /// <summary>
        /// 验证行转换本地数据，不验证数据有效性，只验证是否可以生成本地数据信息
        /// </summary>
        private void ValidateRowData()
        {
            // Each cell follows the same pattern: DBNull gets a default and a fault; any other
            // value is converted with ToString, and a conversion failure, such as a null Value,
            // logs a warning, records a fault and leaves the property at its default.
            if (_itemArray.Cells[config.MaterialCode].Value != DBNull.Value)
            {
                try
                {
                    MaterialCode = _itemArray.Cells[config.MaterialCode].Value.ToString();
                }
                catch (Exception ex)
                {
                    _log.Warn(string.Format(StringTable.GetText143(), config.MaterialCode, ex.Message));
                    Faults.Add(config.MaterialCode, Fault.NotString);
                }
            }
            else
            {
                //默认赋值
                MaterialCode = StringTable.GetText0();
                Faults.Add(config.MaterialCode, Fault.NotString);
            }
            if (_itemArray.Cells[config.MaterialName].Value != DBNull.Value)
            {
                try
                {
                    MaterialName = _itemArray.Cells[config.MaterialName].Value.ToString();
                }
                catch (Exception ex)
                {
                    _log.Warn(string.Format(StringTable.GetText143(), config.MaterialName, ex.Message));
                    Faults.Add(config.MaterialName, Fault.NotString);
                }
            }
            else
            {
                //默认赋值
                MaterialName = StringTable.GetText0();
                Faults.Add(config.MaterialName, Fault.NotString);
            }
            if (_itemArray.Cells[config.RequirementQuantity].Value != DBNull.Value)
            {
                try
                {
                    // A value that does not parse, such as "abc", leaves RequirementQuantity at 0
                    // without a fault; only DBNull or a throw records one.
                    double requirement = 0;
                    if (double.TryParse(_itemArray.Cells[config.RequirementQuantity].Value.ToString(), out requirement))
                    {
                        RequirementQuantity = requirement;
                    }
                }
                catch (Exception ex)
                {
                    _log.Warn(string.Format(StringTable.GetText143(), config.RequirementQuantity, ex.Message));
                    Faults.Add(config.RequirementQuantity, Fault.NotString);
                }
            }
            else
            {
                //默认赋值
                RequirementQuantity = 0;
                Faults.Add(config.RequirementQuantity, Fault.NotString);
            }
            if (_itemArray.Cells[config.BaseUnitOfMeasure].Value != DBNull.Value)
            {
                try
                {
                    BaseUnitOfMeasure = _itemArray.Cells[config.BaseUnitOfMeasure].Value.ToString();
                }
                catch (Exception ex)
                {
                    _log.Warn(string.Format(StringTable.GetText143(), config.BaseUnitOfMeasure, ex.Message));
                    Faults.Add(config.BaseUnitOfMeasure, Fault.NotString);
                }
            }
            else
            {
                //默认赋值
                BaseUnitOfMeasure = StringTable.GetText0();
                Faults.Add(config.BaseUnitOfMeasure, Fault.NotString);
            }
            if (_itemArray.Cells[config.BomSequence].Value != DBNull.Value)
            {
                try
                {
                    // Only BomSequence is trimmed on read; the other text cells keep their
                    // spacing.
                    BomSequence = _itemArray.Cells[config.BomSequence].Value.ToString().Trim();
                }
                catch (Exception ex)
                {
                    _log.Warn(string.Format(StringTable.GetText143(), config.BomSequence, ex.Message));
                    Faults.Add(config.BomSequence, Fault.NotString);
                }
            }
            else
            {
                //默认赋值
                BomSequence = StringTable.GetText0();
                Faults.Add(config.BomSequence, Fault.NotString);
            }
            // IsEmpty needs all three text values blank; quantity and unit are not consulted, so a
            // row with blank code, name and sequence counts as empty whatever its quantity or
            // unit.
            if (string.IsNullOrWhiteSpace(MaterialCode) && string.IsNullOrWhiteSpace(MaterialName) && string.IsNullOrWhiteSpace(BomSequence))
            {
                IsEmpty = true;
            }
        }

        protected override bool ValidateBasic()
        {
            // Each blank required value adds an error under its column; all three are checked
            // before returning, so one call lists every missing value.
            if (string.IsNullOrWhiteSpace(MaterialCode))
            {
                Errors.Add(config.MaterialCode, StringTable.GetText144());
            }
            if (string.IsNullOrWhiteSpace(MaterialName))
            {
                Errors.Add(config.MaterialName, StringTable.GetText144());
            }
            if (string.IsNullOrWhiteSpace(BomSequence))
            {
                Errors.Add(config.BomSequence, StringTable.GetText144());
            }
            if (Errors.Count > 0)
                return false;
            return true;
        }

        /// <summary>
        /// Both patterns are built once per type from the string table.
        /// </summary>
        protected static readonly System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(StringTable.GetText145());
        protected static readonly System.Text.RegularExpressions.Regex regMiddleWhiteSpace = new System.Text.RegularExpressions.Regex(StringTable.GetText146());

        protected override bool ValidateReplace()
        {
            // A match is only recorded as a needed trim; the property values stay unchanged. A
            // null MaterialName makes IsMatch throw, which Validate catches and logs, with result
            // already false from the blank check.
            if (reg.IsMatch(MaterialName))
            {
                Replaces.Add(config.MaterialName, Replacer.Trimed);
            }
            if (reg.IsMatch(BomSequence))
            {
                Replaces.Add(config.BomSequence, Replacer.Trimed);
            }
            if (Replaces.Count > 0)
            {
                return false;
            }
            return true;
        }

        protected override async Task<bool> ValidateComer()
        {
            _log.Debug(StringTable.GetText148() + this.MaterialCode);
            if (!string.IsNullOrWhiteSpace(MaterialCode))
            {
                // Only the material code is checked against the server; a null response or null
                // data marks it new.
                var rsp = await ApiManager.instance.TrcApi.GetMaterialCodeAsync(this.MaterialCode);
                if (rsp == null || rsp.data == null)
                {
                    Comers.Add(config.MaterialCode, Comer.NewOne);
                }
            }
            _log.Info(StringTable.GetText149() + MaterialName);
            // Name, positive quantity, unit and sequence are marked new whenever present, without
            // a lookup. For example, a code found on the server, name "Bolt", quantity 0, unit
            // "pc" and sequence "10" give three Comers (name, unit, sequence) and a true result.
            if (!string.IsNullOrWhiteSpace(MaterialName))
            {
                Comers.Add(config.MaterialName, Comer.NewOne);
            }
            _log.Info(string.Format(StringTable.GetText150(), RequirementQuantity));
            //请求数量肯定要新增
            if (RequirementQuantity > 0)
            {
                Comers.Add(config.RequirementQuantity, Comer.NewOne);
            }

            //基本单位肯定要新增
            _log.Info(StringTable.GetText151() + BaseUnitOfMeasure);
            if (!string.IsNullOrWhiteSpace(BaseUnitOfMeasure))
            {
                Comers.Add(config.BaseUnitOfMeasure, Comer.NewOne);
            }

            _log.Info(StringTable.GetText152() + BomSequence);
            if (!string.IsNullOrWhiteSpace(BomSequence))
            {
                Comers.Add(config.BomSequence, Comer.NewOne);
            }
            // True means at least one value is marked new.
            if (Comers.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string ToJson()
        {
            // Same serialization as the production order sheet.
            return JsonConvert.SerializeObject(this);
        }
    }
}
