/*
 * A callable closure that matches its argument compound against a fixed pattern, then passes the
 * resulting environment and globals to m5804 and returns that flowable.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.JLCA.Maps {
public partial class com_ms_util_EventLog_reportEvent : ClosureAtom {
/// <summary>
/// The captured environment goes to the base class and is used later as the scope for pattern
/// matching.
/// </summary>
public com_ms_util_EventLog_reportEvent(Environment env) : base(env) {
}

public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Environment env_local_47 = null;
// Pattern bindings come from args, resolved against the constructor's environment.
env_local_47 = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq.xxxx.m5618, args, env);
return m5804(env_local_47, globals);
} // apply

}

} // namespace Zenletia.JLCA.Maps
