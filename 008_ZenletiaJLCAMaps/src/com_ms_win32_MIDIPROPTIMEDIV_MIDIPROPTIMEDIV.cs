/*
 * Matches the call arguments into an environment, then tries two alternatives in order. The first
 * accepts a functor-shaped expression with exactly one argument and binds that argument. The
 * fallback returns its frame unchanged and leads to Compound.nil. When the first alternative
 * matches, its binding is adjoined to the environment and a chain of nested calls to functions
 * looked up by pattern variable builds the result. Globals.FALSE comes back only when neither
 * alternative yields anything other than the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using PatternVars = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using PatternConsts = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

			///<summary>
			/// Pattern closure for com.ms.win32.MIDIPROPTIMEDIV.
			///</summary>
			public  class com_ms_win32_MIDIPROPTIMEDIV_MIDIPROPTIMEDIV
: ClosureAtom
{
			///<summary>
			/// Generic constructor with arguments
			///</summary>
			public  com_ms_win32_MIDIPROPTIMEDIV_MIDIPROPTIMEDIV( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env) {}
			
			//overriding apply method
			///<summary>
			/// overrides ClosureAtom.apply
			///</summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				//args = mmpat (m12756)
				Environment matchedEnv;
				#region pattern embedded exps 

				// The environment returned here holds the binding of m12756 that m17638 reads back
				// as its input expression.
				matchedEnv = MUtils.mmpat(PatternVars.m12756, args, env);	

				#endregion
				return m17638(matchedEnv, globals);
			} // com_ms_win32_MIDIPROPTIMEDIV_MIDIPROPTIMEDIV.apply...

			public Flowable m17638(Environment env, Globals globals)
			{
				// Only the head of m12756's value is examined, and both alternatives receive it as
				// their expression.
				Sexp locals = env.lookupVariable( PatternVars.m12756 ).getHead();
				Flowable result = null;
			//try m17640
			Frame emptyFrame = PairFrame.nil;
			// Order matters: the fallback is tried only when m17640 returns
			// KStream.theEmptyStream, so the branch that runs z117641 takes priority.
			if( (result = m17640(locals, emptyFrame, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				// Adjoining the matched frame before calling z117641 extends the environment with
				// the binding made by z117639.
				env = env.adjoin(((Frame) result.getHead()));
				return z117641(env, globals);
				#endregion plain body section
			} else if( (result = m17642(locals, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				env = env.adjoin(((Frame) result.getHead()));
				return Compound.nil;
				#endregion plain body section
			}

		return Globals.FALSE;
			}

			#region predicate impl section

			public Flowable m17642(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable z117641(Environment env, Globals globals)
			{
				// Applies z112761 to a one-element list holding m17612's value and forces all its
				// solutions, so its effects complete before the result expression below is built;
				// the value itself is discarded.
				env.lookupVariable( PatternVars.z112761 ).apply(env.lookupVariable( PatternVars.m17612 ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).forceAllSolutions();
			// Evaluated innermost first: z112765 runs with no arguments and its result goes alone
			// to m12764. That result is paired with constant z117613 for z112763, which is then
			// paired with z112793's result for m12792, whose result alone goes to z112791. Each
			// cross with Compound.consFunc puts a value in front of the given tail.
			return env.lookupVariable( PatternVars.z112791 ).apply( env.lookupVariable( PatternVars.m12792 ).apply( env.lookupVariable( PatternVars.z112763 ).apply( env.lookupVariable( PatternVars.m12764 ).apply( env.lookupVariable( PatternVars.z112765 ).apply((Compound)Compound.nil , null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).cross( (InternalFunction) Compound.consFunc,((Sexp) PatternConsts.z117613).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), null, globals).cross( (InternalFunction) Compound.consFunc, env.lookupVariable( PatternVars.z112793 ).apply((Compound)Compound.nil , null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals);
			}

			#endregion predicate impl section
			#region Predicate1 impl section (functor_with_cut)

			public Flowable m17640(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// If the functor check fails it yields null and this alternative fails with the
				// empty stream; otherwise the arguments after the head go to z117639.
				if((exp = WfeHelper.wfeFunctorCheckExpression(exp, PatternVars.z112789) ) != null) return  z117639(((Compound)exp).cdr,  cframe, env, globals );
				return KStream.theEmptyStream;
			}

			public Flowable z117639(Compound exp,  Frame cframe, Environment env, Globals globals)
			{
				// Exactly one argument is accepted: for (x), m12774 is bound to x, while an empty
				// list or (x y) yields the empty stream.
				if((exp != Compound.nil)  && (exp.cdr == Compound.nil)) {
					cframe = cframe.addBinding(new Binding(PatternVars.m12774, (Flowable) ((Compound) exp).car ));
					return cframe;
				} else return KStream.theEmptyStream;
			}

			#endregion Predicate1 impl section (functor_with_cut)
			} // com_ms_win32_MIDIPROPTIMEDIV_MIDIPROPTIMEDIV...
}
