/*
 * Works as a callable rule object whose arguments are bound by apply and then matched by Evaluate.
 * On a match, Expand runs environment-bound functions and returns the last one's result. The
 * pattern requires an expression passing the functor check for Symbols.m18176 with exactly two
 * arguments, which are bound to Symbols.m18172 and Symbols.z118173 for Expand to use.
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
	public class com_ms_win32_oleacc_STATE_SYSTEM_DEFAULT:ClosureAtom{
		public com_ms_win32_oleacc_STATE_SYSTEM_DEFAULT(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment callEnv = null;
#region Evaluate
			// The arguments are placed under Symbols.z118155, and Evaluate takes the head of that
			// binding as the expression to match.
			callEnv = MUtils.mmpat(Symbols.z118155,args,env);
			return Evaluate(callEnv,globals);
#endregion
		}
#region Evaluate
		public Flowable Evaluate(Environment env,Globals globals) {
			Sexp arg=env.lookupVariable(Symbols.z118155).getHead();
			Flowable res=null;
			Frame cframe=PairFrame.nil;
			// Matching order is fixed: MatchPattern first, then MatchFallback only after the empty
			// stream. On success the returned frame is adjoined to the environment before
			// expansion.
			res=MatchPattern(arg,cframe,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Expand(env,globals);
			}
			res=MatchFallback(arg,PairFrame.nil,env,globals);			if(res!=KStream.theEmptyStream){
				env=env.adjoin((Frame)res.getHead());
				return Compound.nil;
			}
			// Returned only when neither matcher produced something other than the empty stream.
			return Globals.FALSE;
		}
#endregion
#region Match&Expand
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals) {
return cframe;
		}
		public Flowable Expand(Environment env, Globals globals) {
			// These two calls are forced with forceAllSolutions purely for their effects, since
			// nothing keeps their results. The second one is passed the first matched argument,
			// Symbols.m18172.
			env.lookupVariable(Symbols.m18160)
			.apply(env.lookupVariable(Symbols.m22328).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(Symbols.m21538).apply(env.lookupVariable(Symbols.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The final call gets a list built with cross and consFunc: z118163's result on
			// m18164's no-argument result, then Constants.z123969.
			return env.lookupVariable(Symbols.m18162)
			.apply(env.lookupVariable(Symbols.z118163)
			.apply(env.lookupVariable(Symbols.m18164)
			.apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Constants.z123969.cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m18176))!=null)return MatchArguments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For arguments (x y), x binds to Symbols.m18172 and y to Symbols.z118173. Any other
			// length yields the empty stream.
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
