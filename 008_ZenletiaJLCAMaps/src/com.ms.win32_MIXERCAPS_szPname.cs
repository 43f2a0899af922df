/*
 * Rewrites an expression for a rule-based translation runtime. apply matches the arguments against
 * pattern variable m12756. EvaluateRule takes the head of that binding and asks MatchFieldAccess
 * whether it is a z112777 form with two operands. On a match, the operand bindings are adjoined to
 * the environment and RewriteAccess builds the result; otherwise a fallback gives Compound.nil, or
 * Globals.FALSE. No fields are declared, so all state travels in the Environment and Frame
 * arguments.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class com_ms_win32_MIXERCAPS_szPname : ClosureAtom {
		public com_ms_win32_MIXERCAPS_szPname(Environment env):
			base(env) {
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = (Environment)null;
			// mmpat matches args against pattern symbol m12756 and returns the environment that
			// EvaluateRule reads the expression from.
			matchEnv = (Environment)MUtils.mmpat(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env);
			return EvaluateRule(matchEnv, globals);
		}
		
		public Flowable EvaluateRule(Environment env, Globals globals) {
			Sexp expr = (Sexp)env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Flowable lstreams = null;
			Frame cframe = PairFrame.nil;
			// The empty stream signals no match; any other result carries the operand binding
			// frame as its head.
			if ((lstreams = (Flowable)MatchFieldAccess(expr, cframe, env, globals)) != (Flowable)KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)lstreams.getHead());
				return RewriteAccess(env, globals);
			} else if ((lstreams = (Flowable)MatchFallback(expr, (Frame)PairFrame.nil , env, globals)) != (Flowable)KStream.theEmptyStream) {
				env = (Environment)env.adjoin((Frame)lstreams.getHead());
				return (Flowable)Compound.nil;
			}
			return (Flowable)Globals.FALSE;
		}
		
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Hands back the frame it receives; EvaluateRule passes PairFrame.nil, so the fallback
			// branch is chosen whenever that value is not the empty stream.
			return cframe;
		}
		
		public Flowable RewriteAccess(Environment env, Globals globals) {
			// Calls the z112761 function with the value of m17956 wrapped by cross with cons and
			// nil, then forces all solutions; the result is dropped, so only its effects matter.
			env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m17956).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).forceAllSolutions();
			// Applies z112779 to the operand bound as z112773, conses that result onto a list
			// holding the constant z16889, and returns what z112763 yields for that two-item list.
			return env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)) , (Flowable)null, globals).cross((InternalFunction)Compound.consFunc , ((Compound)(((Compound)((Sexp)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z16889).cross((InternalFunction)Compound.consFunc , (Flowable)((Flowable)Compound.nil)))))) , (Flowable)null, globals);
		}
		
		public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = (Sexp)((Sexp)WfeHelper.wfeFunctorCheckExpression((Sexp)exp, (Sexp)(JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)))) != null) return BindOperands(((Compound)(exp)).cdr, cframe, env, globals);
			return (Flowable)KStream.theEmptyStream;
		}
		
		public Flowable BindOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two operands are accepted; one or three make the match fail with the empty
			// stream.
			if ((((int)exp.Length() == 2))) {
				cframe = (Frame)cframe.addBinding((new Binding((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773 , (Flowable)((Flowable)(exp.car)))));
				exp = (Compound)exp.cdr;
				cframe = (Frame)cframe.addBinding((new Binding((KSymbol)JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774 , (Flowable)((Flowable)(exp.car)))));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
	}
}
