/*
 * Implements a rule-based closure with the same flow as the closure above. apply binds the
 * argument list to one variable, and EvaluateRule matches the head of that list. On success it
 * runs EvaluateRuleBody in the environment extended with the matched frame. Here the pattern is an
 * m18188 call with exactly one argument, which must be an m18176 call of exactly two arguments.
 * Matching therefore needs no continuation, and the class does not override call.
 */
#pragma warning disable 1591
namespace Zenletia.JLCA.Maps
{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// This KABLOK closure represents the method com.ms.win32.Ole32.CoImpersonateClient
	/// </summary>
	
	public class com_ms_win32_Ole32_CoImpersonateClient : ClosureAtom{
		#region constructor
		/// <summary>
		/// This constructor receives the enclosing environment
		/// </summary>
		public com_ms_win32_Ole32_CoImpersonateClient(Environment env):base(env){
		}
		#endregion
		#region Overriden
		public override Flowable apply( Compound args, Flowable exp, Globals globals){
			Environment newEnv = null;
			// MUtils.mmpat binds args to z118155 in a new environment layered over the enclosing
			// env.
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return EvaluateRule(newEnv, globals);
			
		}
		#endregion
		
		#region Rule
		public Flowable EvaluateRule(Environment env, Globals globals){
			// Only the head of the bound argument list is taken as the expression to match.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			// On a match the first frame is adjoined, so the body can look up m18172 and z118173.
			if((bindings = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)bindings.getHead());
				return EvaluateRuleBody(env,globals);
			}
			// Reached only when the call pattern fails. Compound.nil is returned without running
			// the body, or Globals.FALSE when the fallback yields the empty stream.
			if((bindings = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)bindings.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Hands back its input frame unchanged.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){
				return cframe;
		}
		public Flowable EvaluateRuleBody(Environment env, Globals globals){
			// The two leading applications run only for their effects via forceAllSolutions. The
			// second receives the first inner argument bound as m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z118191 applied to a two-element list. The first element is m18162 applied
			// to z118163's result on m18164 called with no arguments, followed by the constant
			// z121741. The second element is m18192 called with an empty argument list, since this
			// pattern binds no second call argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121741).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp1 = null;
			// The functor must be m18188; cdr then skips it so that only the arguments are
			// matched.
			if((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
				return MatchCallArguments(((Compound)exp1).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			// Requires exactly one argument. For example, m18188(m18176(a, b)) matches, while a
			// call with no arguments or with two arguments yields the empty stream.
			if(exp != Compound.nil && ((object)exp.cdr) == Compound.nil)
				return MatchInnerCall(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp1 = null;
			if((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return MatchInnerArguments(((Compound)exp1).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			// The inner call needs exactly two arguments. The first is bound to m18172 and the
			// second to z118173, in that order.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion

	}
}
#pragma warning restore 1591
