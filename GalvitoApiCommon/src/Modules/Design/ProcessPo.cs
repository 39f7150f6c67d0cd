/*
 * Wire records for process definitions and BomDetailMaterial lines, with no logic beyond two
 * scaled read-only values. A ProcessPo carries an items list of ProcessDetailPo steps, and each
 * step has a code, name, ordinal, work hours, options and udfs. Of the three classes, only
 * BomDetailMaterial derives from BasePo, which gives it sid and the JSON ToString. Nullable
 * members let a field missing from the JSON stay null instead of turning into zero.
 */
using System;
using System.Collections.Generic;
using Galvito.Api.Common.Response;

namespace Galvito.Api.Common.Modules.Design
{
    /// <summary>
    /// Does not derive from BasePo, so it declares its own sid and has no JSON ToString override.
    /// </summary>
    public class ProcessPo
    {
        /// siteId (integer, optional),
        public int? sid {
            get => _sid;
            set => _sid = value;
        }
        private int? _sid;

        /// id (integer, optional),
        public int? id {
            get => _id;
            set => _id = value;
        }
        private int? _id;

        /// 编码
        public string code {
            get => _code;
            set => _code = value;
        }
        private string _code;

        /// 说明
        public string memo {
            get => _memo;
            set => _memo = value;
        }
        private string _memo;

        public int? ownerUserId {
            get => _ownerUserId;
            set => _ownerUserId = value;
        }
        private int? _ownerUserId;

        public DateTime? createdTime {
            get => _createdTime;
            set => _createdTime = value;
        }
        private DateTime? _createdTime;

        public DateTime? updatedTime {
            get => _updatedTime;
            set => _updatedTime = value;
        }
        private DateTime? _updatedTime;

        /// removed (integer, optional),
        public int removed {
            get => _removed;
            set => _removed = value;
        }
        /// <summary>
        /// Non-nullable, so a missing removed value reads as 0.
        /// </summary>
        private int _removed;

        public string ownerUserName {
            get => _ownerUserName;
            set => _ownerUserName = value;
        }
        private string _ownerUserName;

        /// <summary>
        /// items is null until assigned, so callers must null-check it before iterating.
        /// </summary>
        public List<ProcessDetailPo> items {
            get => _items;
            set => _items = value;
        }
        private List<ProcessDetailPo> _items;
    }

    public class ProcessDetailPo
    {
        public int? sid {
            get => _sid;
            set => _sid = value;
        }
        private int? _sid;

        /// <summary>
        /// Unlike ProcessPo.id this is non-nullable, so a step without an id serializes as 0, not
        /// null.
        /// </summary>
        public int id {
            get => _id;
            set => _id = value;
        }
        private int _id;

        public string processCode {
            get => _processCode;
            set => _processCode = value;
        }
        private string _processCode;

        public string processName {
            get => _processName;
            set => _processName = value;
        }
        private string _processName;

        /// ordinal (integer, optional)
        public int? ordinal {
            get => _ordinal;
            set => _ordinal = value;
        }
        private int? _ordinal;

        /// 说明
        public string memo {
            get => _memo;
            set => _memo = value;
        }
        private string _memo;

        /// workHour (integer, optional),
        public long? workHour {
            get => _workHour;
            set => _workHour = value;
        }
        private long? _workHour;

        public int? options {
            get => _options;
            set => _options = value;
        }
        private int? _options;
        
        /// udfs (string, optional)  
        public string udfs {
            get => _udfs;
            set => _udfs = value;
        }
        private string _udfs;
    }   


    /// <summary>
    /// Inherits sid and the JSON ToString from BasePo.
    /// </summary>
    public class BomDetailMaterial: BasePo
    {
        public int? bomDetailId {
            get => _bomDetailId;
            set => _bomDetailId = value;
        }
        private int? _bomDetailId;

        public int? id {
            get => _id;
            set => _id = value;
        }
        private int? _id;

        public string materialCode {
            get => _materialCode;
            set => _materialCode = value;
        }
        private string _materialCode;

        public string materialName {
            get => _materialName;
            set => _materialName = value;
        }
        private string _materialName;

        public string memo {
            get => _memo;
            set => _memo = value;
        }
        private string _memo;

        public int? ordinal {
            get => _ordinal;
            set => _ordinal = value;
        }
        private int? _ordinal;

        public int? parentId {
            get => _parentId;
            set => _parentId = value;
        }
        private int? _parentId;

        public double? quantity {
            get => _quantity;
            set => _quantity = value;
        }
        private double? _quantity;

        /// <summary>
        /// Quantity scaled by 100, so 1.5 gives 150.0, and a null quantity gives null through
        /// lifted arithmetic. It has only a getter, so Json.NET writes it out but never reads it
        /// back.
        /// </summary>
        public double? quantity_ => quantity * 100.0;

        public double? tolerance {
            get => _tolerance;
            set => _tolerance = value;
        }
        private double? _tolerance;

        /// <summary>
        /// Tolerance scaled by 1000, so 0.02 gives 20.0, and null stays null. Like quantity_, it is
        /// output-only for JSON.
        /// </summary>
        public double? tolerance_ => tolerance * 1000.0;
    }
}
