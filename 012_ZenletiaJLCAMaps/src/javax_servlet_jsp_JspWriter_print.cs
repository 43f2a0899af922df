/*
 * Defines a closure atom whose apply method matches call arguments against a fixed value into an
 * environment, then passes that environment and the globals to m76480 and returns its Flowable.
 */
namespace Zenletia.JLCA.Maps
{
using System; 
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
    
    
  
  

#region  class h____sftdvf_wknbqt_nbqt_nbqkbwb_sfmfbtf_kbwby_tfswmfu_ktq00_nmtq_rpguf0spgqmf_rpguf00ggjm_90000_ggmf 
#pragma warning disable
public partial class javax_servlet_jsp_JspWriter_print : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{

/// <summary>
/// Forwards env to the ClosureAtom base constructor; this class sets no state of its own.
/// </summary>
public javax_servlet_jsp_JspWriter_print(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
{
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Environment __eeeExpressionEnvironment=null;
// MUtils.mmpat receives the fixed value z176273, the call's args and env, and returns the
// environment used below.
__eeeExpressionEnvironment=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq00_nmtq.xxxx.z176273, args, env);
// The Flowable from m76480 is returned unchanged.
return m76480(__eeeExpressionEnvironment, globals);
}
}
#pragma warning restore
  
#endregion
}
