/*
 * Applies this closure by matching its argument compound against the stored pattern m35084 within
 * the captured environment, then passes the environment that the match yields, together with the
 * globals, to m35924, whose result is returned.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.JLCA.Maps{
public partial class java_lang_String_String : ClosureAtom {
/// <summary>
/// Stores the given environment in the base class as env, which apply later uses as the scope for
/// the pattern match.
/// </summary>
public java_lang_String_String(Environment env) : base(env){}
public override Flowable apply(Compound args, Flowable exp, Globals globals){
Environment result = null;
// The exp argument takes no part in the match.
result = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq.xxxx.m35084,args,env);
return m35924(result,globals);
}
}
}
