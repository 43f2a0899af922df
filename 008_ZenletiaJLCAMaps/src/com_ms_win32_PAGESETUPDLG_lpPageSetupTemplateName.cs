/*
 * Matches a rule's arguments and rewrites a two-argument form into a new expression. apply binds
 * the args against the pattern m8, then m1414 takes the head of the value bound to m8. m1416 and
 * z11415 accept that head only if it passes the m30 functor check and has exactly two arguments,
 * which they bind to m26 and z127. On a match, z11417 builds the result. Otherwise the fallback
 * z11419 yields Compound.nil, and FALSE is returned only if both matchers give the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_PAGESETUPDLG_lpPageSetupTemplateName:ClosureAtom
	{
		public com_ms_win32_PAGESETUPDLG_lpPageSetupTemplateName(Environment env):base(env) {}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		 Environment bound = null;
		// The exp parameter is not read; every binding used later comes from matching args against
		// m8 here.
		bound = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, env);
		return m1414(bound, globals);
			
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1414(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Sexp head = env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8)).getHead();
Flowable matched = null;
Frame emptyFrame = (PairFrame.nil);
// Each matcher starts from the empty PairFrame.nil. Any result other than KStream.theEmptyStream
// counts as a match, and its head is adjoined as the frame that z11417 reads.
if ((((matched = m1416(head, (Frame)emptyFrame, (Environment)env, (Globals)globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
{
env = env.adjoin((Frame)matched.getHead());
return z11417(env, globals);
}
else
{
// This is reached only after m1416 fails, and its success branch returns Compound.nil rather than
// a rewrite.
if ((((matched = z11419(head, (Frame)(PairFrame.nil), (Environment)env, (Globals)globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
{
env = env.adjoin((Frame)matched.getHead());
return (Compound.nil);
}
else
{
return (Globals.FALSE);
}
}
}
		
		/// <summary>
		/// Returns the frame it is given unchanged, adding no bindings, whatever the expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11419(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return (cframe);
}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11417(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Calls the function bound to z113 with a one-element list holding z11321's value, and forces all
// its solutions. Only its effects matter, because the result is discarded.
env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z11321)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
// The result is m16 applied to a two-element list: m32 applied to m26's value, then the constant
// m1418. For example, a head (F a b) gives m16 applied to (m32(a) m1418).
return env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32)).apply(env.lookupVariable((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26)).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.m1418).cross((InternalFunction)Compound.consFunc, (Flowable)Compound.nil)), (Flowable)null, globals);
}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m1416(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// wfeFunctorCheckExpression returns null when the m30 check fails. Otherwise its cdr, the
// arguments after the functor, goes on to z11415.
if (((exp = (WfeHelper.wfeFunctorCheckExpression(exp, (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)))) != null))
{
return z11415(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11415(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Any other arity, such as (F a) or (F a b c), fails with the empty stream. The first argument
// binds to m26 and the second to z127.
if (((exp.Length() == 2)))
{
cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26), (Flowable)exp.car));
exp = ((Compound)exp.cdr);
cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127), (Flowable)exp.car));
exp = ((Compound)exp.cdr);
return (cframe);
}
else
{
return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}
}
		
	}
	
	
}
