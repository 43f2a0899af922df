/*
 * Implements a rule-based closure. apply stores the incoming argument list under one variable.
 * EvaluateRule takes the head expression of that value and pattern-matches it, and on a match runs
 * EvaluateRuleBody in the environment extended with the matched bindings. The pattern is an m18188
 * call with two arguments: the first must be an m18176 call of exactly two arguments, and the
 * second and last may be anything. The check on the remaining argument runs as a continuation
 * through call with label 0, and matched values reach the body only through environment bindings.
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
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// This KABLOK closure represents the method com.ms.win32.Ole32.CoGetTreatAsClass
	/// </summary>
	
	public class com_ms_win32_Ole32_CoGetTreatAsClass : ClosureAtom{
		#region constructor
		/// <summary>
		/// This constructor receives the enclosing environment
		/// </summary>
		public com_ms_win32_Ole32_CoGetTreatAsClass(Environment env):base(env){
		}
		#endregion
		#region Overriden
		/// <summary>
		/// MUtils.mmpat builds a new environment on top of the closure's enclosing env and binds
		/// args to the variable z118155, from which EvaluateRule reads the expression to match.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp, Globals globals){
			Environment newEnv = null;
			newEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, env);
			return EvaluateRule(newEnv, globals);
			
		}
		#endregion
		
		#region Rule
		public Flowable EvaluateRule(Environment env, Globals globals){
			// Only the head of the bound argument list is matched.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable bindings = null;
			Frame cframe = PairFrame.nil;
			// The first frame the matcher yields is adjoined to the environment, so the body can
			// look up m18172, z118173 and z121549 as variables.
			if((bindings = MatchCall(expr, cframe, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)bindings.getHead());
				return EvaluateRuleBody(env,globals);
			}
			// Tried only after the call pattern fails. A result other than the empty stream yields
			// Compound.nil without running the body; otherwise Globals.FALSE is returned.
			if((bindings = MatchFallback(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
				env = env.adjoin((Frame)bindings.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives unchanged, so its outcome depends only on what
		/// EvaluateRule passes in.
		/// </summary>
		public Flowable MatchFallback(Sexp expr, Frame cframe, Environment env, Globals globals){
				return cframe;
		}
		public Flowable EvaluateRuleBody(Environment env, Globals globals){
			// The first two applications are forced with forceAllSolutions only for their effects,
			// and their results are dropped. Each argument is cons-ed onto Compound.nil to build a
			// one-element argument list. The second call receives the first inner argument, which
			// is bound as m18172.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Returns z118191 applied to a two-element list. The first element is m18162 applied
			// to two things: z118163's result on m18164 called with no arguments, followed by the
			// constant z121729. The second element is m18192 applied to m18178 applied to the
			// second call argument z121549.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z121729).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp1 = null;
			// WfeHelper returns the expression when its functor is m18188 and null otherwise. The
			// functor is dropped via cdr before argument matching.
			if((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)
				return MatchCallArguments(((Compound)exp1).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil){
				// Each frame from the inner match is handed to call with label 0 through flatmap.
				// The state slots 0 to 2 carry the rest of the list, env and globals, and call
				// reads them back by those indexes.
				Flowable bindings = MatchInnerCall(exp.car, cframe, env, globals);
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return bindings.flatmap(new GenericInternalFunction(this, 0, state));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			// Succeeds only when exactly one argument is left, so the whole call has two
			// arguments. For example, m18188(m18176(a, b), c) binds z121549 to c, while
			// m18188(m18176(a, b)) or a version with a third argument fails.
			if(exp != Compound.nil && ((object)exp.cdr) == Compound.nil){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z121549, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals){
			Sexp exp1 = null;
			if((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return MatchInnerArguments(((Compound)exp1).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchInnerArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly two arguments are required. The first is bound to m18172 and the second to
			// z118173, extending the frame passed in.
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion

		public override Flowable call( int label, object[] state, Sexp arg) {
			Flowable retVal = null;
			// Label 0 is the only continuation this closure creates; any other label returns null.
			switch(label){
				case 0: 
					retVal = MatchRemainingArgument((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
		return retVal;
		}
	}
}
#pragma warning restore 1591
