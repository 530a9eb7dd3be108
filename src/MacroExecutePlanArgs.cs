/*
 * Defines the argument types for macro scripts and their execute plans on a box: adding, updating,
 * fetching, removing and syncing. Script types carry a name, a description, a variable list and
 * the script text. Plan types carry a trigger mode, the uid of the script to run, an execution
 * rule and a description. Newtonsoft attributes map these to short keys such as desc, rule and
 * variables. BoxNo on the add and update types, and Uid on UpdateMacroScriptArgs, have no
 * attribute.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Arguments for adding an execute plan. The five-value constructor never leaves
    /// MacroExecutionRule null, but the parameterless one does.
    /// </summary>
    public class AddExecutePlanArgs
    {
        public AddExecutePlanArgs()
        {
        }

        public AddExecutePlanArgs(string boxNo, MacroTriggerMode mode, long marcoScriptUid, MacroExecutionRule macroExecutionRule, string description)
        {
            BoxNo = boxNo;
            Mode = mode;
            MarcoScriptUid = marcoScriptUid;
            // A null rule is replaced by a default one: both conditions Neq, combine method None,
            // both operands 0 and no device address. UpdateExecutePlanArgs instead stores a null
            // rule as given.
            if (macroExecutionRule == null)
            {
                macroExecutionRule = new MacroExecutionRule()
                {
                    Condition1 = MacroConditionType.Neq,
                    Condition2 = MacroConditionType.Neq,
                    ConditionCombineMethod = MarcoConditionCombineMethod.None,
                    MacroDeviceAddress = null,
                    Operand2 = 0,
                    Operand1 = 0
                };
            }
            MacroExecutionRule = macroExecutionRule;
            Description = description;
        }

        public string BoxNo { get; set; }
        [JsonProperty("mode")]
        public MacroTriggerMode Mode { get; set; }
        [JsonProperty("marcoScriptUid")]
        public long MarcoScriptUid { get; set; }

        [JsonProperty("rule")]
        public MacroExecutionRule MacroExecutionRule { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Arguments for creating a macro script. There is no uid here, unlike UpdateMacroScriptArgs.
    /// </summary>
    public class AddMacroScriptArgs
    {
        public AddMacroScriptArgs()
        {
        }

        public AddMacroScriptArgs(string boxNo, string name, string description, IList<MacroVariable> macroVariables, string script)
        {
            BoxNo = boxNo;
            Name = name;
            Description = description;
            MacroVariables = macroVariables;
            Script = script;
        }

        public string BoxNo { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }
        [JsonProperty("variables")]
        public IList<MacroVariable> MacroVariables { get; set; }
        [JsonProperty("script")]
        public string Script { get; set; }
    }

    /// <summary>
    /// Selects one execute plan by uid on a box. Neither property has a JSON attribute, unlike
    /// GetSingleMacroScriptArgs. The constructor takes uid before boxNo.
    /// </summary>
    public class GetSingleExecutePlanArgs
    {
        public GetSingleExecutePlanArgs()
        {
        }

        public GetSingleExecutePlanArgs(long uid, string boxNo)
        {
            Uid = uid;
            BoxNo = boxNo;
        }

        public long Uid { get; set; }
        public string BoxNo { get; set; }
    }

    /// <summary>
    /// Selects one macro script. Its constructor takes boxNo first, the reverse of
    /// GetSingleExecutePlanArgs and RemoveMacroScriptArgs, so positional callers must follow this
    /// order.
    /// </summary>
    public class GetSingleMacroScriptArgs
    {
        public GetSingleMacroScriptArgs()
        {
        }

        public GetSingleMacroScriptArgs(string boxNo, long uid)
        {
            BoxNo = boxNo;
            Uid = uid;
        }
        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }
        [JsonProperty("uid")]
        public long Uid { get; set; }
    }

    /// <summary>
    /// Names the execute plans to remove as an array of uids under the key uids, together with the
    /// box number.
    /// </summary>
    public class RemoveExecutePlanArgs
    {
        public RemoveExecutePlanArgs()
        {
        }

        public RemoveExecutePlanArgs(string boxNo, long[] uids)
        {
            BoxNo = boxNo;
            Uids = uids;
        }
        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }
        [JsonProperty("uids")]
        public long[] Uids { get; set; }
    }

    /// <summary>
    /// Removes a single macro script by uid. The constructor takes uid before boxNo.
    /// </summary>
    public class RemoveMacroScriptArgs
    {
        public RemoveMacroScriptArgs()
        {
        }

        public RemoveMacroScriptArgs(long uid, string boxNo)
        {
            Uid = uid;
            BoxNo = boxNo;
        }
        [JsonProperty("uid")]
        public long Uid { get; set; }
        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }
    }

    /// <summary>
    /// Lists execute plan uids for a sync on a box. It uses an IList, where RemoveExecutePlanArgs
    /// uses an array.
    /// </summary>
    public class SyncMacroExecutePlanArgs
    {
        public SyncMacroExecutePlanArgs()
        {
        }

        public SyncMacroExecutePlanArgs(string boxNo, IList<long> uids)
        {
            BoxNo = boxNo;
            Uids = uids;
        }
        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }
        [JsonProperty("uids")]
        public IList<long> Uids { get; set; }
    }

    /// <summary>
    /// Has the same fields as AddExecutePlanArgs plus the uid of the plan being changed. Its
    /// constructor passes the rule through unchanged, even when it is null.
    /// </summary>
    public class UpdateExecutePlanArgs
    {
        public UpdateExecutePlanArgs()
        {
        }

        public UpdateExecutePlanArgs(string boxNo, long uid, MacroTriggerMode mode, long marcoScriptUid, MacroExecutionRule macroExecutionRule, string description)
        {
            BoxNo = boxNo;
            Uid = uid;
            Mode = mode;
            MarcoScriptUid = marcoScriptUid;
            MacroExecutionRule = macroExecutionRule;
            Description = description;
        }

        public string BoxNo { get; set; }
        [JsonProperty("uid")]
        public long Uid { get; set; }
        [JsonProperty("mode")]
        public MacroTriggerMode Mode { get; set; }
        [JsonProperty("marcoScriptUid")]
        public long MarcoScriptUid { get; set; }

        [JsonProperty("rule")]
        public MacroExecutionRule MacroExecutionRule { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Has the same fields as AddMacroScriptArgs plus the uid of the script being changed. The
    /// constructor takes uid first, then boxNo.
    /// </summary>
    public class UpdateMacroScriptArgs
    {
        public UpdateMacroScriptArgs()
        {
        }

        public UpdateMacroScriptArgs(long uid, string boxNo, string name, string description, IList<MacroVariable> macroVariables, string script)
        {
            Uid = uid;
            BoxNo = boxNo;
            Name = name;
            Description = description;
            MacroVariables = macroVariables;
            Script = script;
        }

        public long Uid { get; set; }
        public string BoxNo { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }
        [JsonProperty("variables")]
        public IList<MacroVariable> MacroVariables { get; set; }
        [JsonProperty("script")]
        public string Script { get; set; }
    }
}
