/*
 * Implements a callable rule: apply binds the arguments, and Evaluate matches them against a
 * pattern before Expand calls a chain of functions looked up in the environment. The match needs
 * an expression that passes the functor check against Symbols.m18176 and carries exactly two
 * arguments. The first argument is bound to Symbols.m18172 and the second to Symbols.z118173, and
 * Expand reads the first of these.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Constants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{
	public class com_ms_win32_oleacc_STATE_SYSTEM_EXPANDED:ClosureAtom{
		public com_ms_win32_oleacc_STATE_SYSTEM_EXPANDED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
#region Evaluate
			// The call environment stores the argument list under Symbols.z118155, and Evaluate
			// reads it back before matching.
			callEnv = MUtils.mmpat(Symbols.z118155,args,env);
			return Evaluate(callEnv,globals);
#endregion
		}
#region Evaluate
		public Flowable Evaluate(Environment env,Globals globals) {
			Sexp arg=env.lookupVariable(Symbols.z118155).getHead();
			Flowable res=null;
			Frame cframe=PairFrame.nil;
			// The fallback is consulted only if the main pattern gives the empty stream. The
			// resulting frame is adjoined, so Expand looks up matched arguments in a fresh
			// environment.
			res=MatchPattern(arg,cframe,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Expand(env,globals);
			}
			res=MatchFallback(arg,PairFrame.nil,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			// Reached when both MatchPattern and MatchFallback return the empty stream.
			return Globals.FALSE;
		}
#endregion
#region Match&Expand
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
		}
		public Flowable Expand(Environment env, Globals globals) {
			// Each leading call is forced with forceAllSolutions and its result is discarded. The
			// second call passes the value bound to Symbols.m18172.
			env.lookupVariable(Symbols.m18160)
			.apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result comes from Symbols.m18162 applied to two items: z118163's result on
			// m18164's no-argument output, then Constants.z123979.
			return env.lookupVariable(Symbols.m18162)
			.apply(env.lookupVariable(Symbols.z118163)
			.apply(env.lookupVariable(Symbols.m18164)
			.apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Constants.z123979.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m18176))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// A two-argument list (p q) binds p to Symbols.m18172 and q to Symbols.z118173. Any
			// other count returns the empty stream.
			if(exp.Length() == 2){
				cframe=cframe.addBinding(new Binding(Symbols.m18172,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
#endregion
	}
}
