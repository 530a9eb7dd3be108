/*
 * Manages macro scripts and their execute plans on one box, with each method sending one request
 * to that box's server. Edits return nothing, and adds return the new id as a long.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;

namespace FBoxClientDriver
{
    /// <summary>
    /// Macro scripts and their execute plans.
    /// </summary>
    public partial class FBoxClientManager
    {
        public Task<IList<MacroScript>> GetAllMacroScripts(BoxArgs args) => BoxGet<IList<MacroScript>>(args.BoxNo, "macros");

        public Task<MacroScript> GetSingleMacroScripts(GetSingleMacroScriptArgs args) => BoxGet<MacroScript>(args.BoxNo, $"macros/{args.Uid}");

        public Task<long> AddMacroScript(AddMacroScriptArgs args) => BoxPost<long>(args.BoxNo, "macros", args);

        public Task UpdateMacroScript(UpdateMacroScriptArgs args) => BoxPut(args.BoxNo, "macros", args);

        /// <summary>
        /// A script is removed by the uid in its path, whereas plan removal sends its args as a
        /// body.
        /// </summary>
        public Task RemoveMacroScript(RemoveMacroScriptArgs args) => BoxDelete(args.BoxNo, $"macros/{args.Uid}");

        /// <summary>
        /// One request deletes every macro and execute plan on the box.
        /// </summary>
        public Task RemoveAllMacroAndExeutePlan(BoxArgs args) => BoxDelete(args.BoxNo, "macros/all");

        public Task<IList<MacroExecutePlan>> GetMacroExecutePlans(BoxArgs args) => BoxGet<IList<MacroExecutePlan>>(args.BoxNo, "plans");

        public Task<MacroExecutePlan> GetSingleExecutePlan(GetSingleExecutePlanArgs args) => BoxGet<MacroExecutePlan>(args.BoxNo, $"plans/{args.Uid}");

        public Task<long> AddExecutePlan(AddExecutePlanArgs args) => BoxPost<long>(args.BoxNo, "plans", args);

        public Task UpdateExecutePlan(UpdateExecutePlanArgs args) => BoxPut(args.BoxNo, "plans", args);

        public Task RemoveExecutePlan(RemoveExecutePlanArgs args) => BoxDelete(args.BoxNo, "plans", args);

        public Task SyncMacroExecutePlan(SyncMacroExecutePlanArgs args) => BoxPost(args.BoxNo, "plans/sync", args);

        /// <summary>
        /// A null body means the sync request carries no content.
        /// </summary>
        public Task SyncAllMacroExecutePlan(BoxArgs args) => BoxPost(args.BoxNo, "plans/syncall", null);
    }
}
