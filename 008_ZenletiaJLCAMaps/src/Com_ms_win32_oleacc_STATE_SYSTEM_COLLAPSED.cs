/*
 * Acts as a callable rule: apply binds the incoming arguments, Evaluate pattern-matches them, and
 * on a match Expand calls a fixed chain of environment-bound functions. MatchPattern accepts an
 * expression that passes the functor check against Symbols.m18176 and has exactly two arguments.
 * Those arguments become bindings that Expand later reads from the adjoined environment.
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
	public class com_ms_win32_oleacc_STATE_SYSTEM_COLLAPSED:ClosureAtom{
		public com_ms_win32_oleacc_STATE_SYSTEM_COLLAPSED(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
#region Evaluate
			// MUtils.mmpat builds the call environment with the arguments under Symbols.z118155,
			// the only name Evaluate reads before matching.
			callEnv = MUtils.mmpat(Symbols.z118155,args,env);
			return Evaluate(callEnv,globals);
#endregion
		}
#region Evaluate
		public Flowable Evaluate(Environment env,Globals globals) {
			Sexp arg=env.lookupVariable(Symbols.z118155).getHead();
			Flowable res=null;
			Frame cframe=PairFrame.nil;
			// The main pattern is tried first, and the fallback runs only when it yields the empty
			// stream. A matching frame is adjoined so that Expand can see the bound argument
			// symbols.
			res=MatchPattern(arg,cframe,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Expand(env,globals);
			}
			res=MatchFallback(arg,PairFrame.nil,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
#endregion
#region Match&Expand
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
		}
		public Flowable Expand(Environment env, Globals globals) {
			// Both leading calls are forced with forceAllSolutions and their results are
			// discarded. The second call receives the value bound to Symbols.m18172, the first
			// matched argument.
			env.lookupVariable(Symbols.m18160)
			.apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns Symbols.m18162 applied to a two-element list: the result of z118163 (fed the
			// no-argument result of m18164), followed by Constants.z123959.
			return env.lookupVariable(Symbols.m18162)
			.apply(env.lookupVariable(Symbols.z118163)
			.apply(env.lookupVariable(Symbols.m18164)
			.apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Constants.z123959.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m18176))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly two arguments are needed. For arguments (a b), a is bound to Symbols.m18172
			// and b to Symbols.z118173, while one or three arguments give the empty stream.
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
