/*
 * Matches the call arguments into an environment and tries two alternatives in order, each of
 * which returns the frame it was given without adding a binding. When the first yields something
 * other than the empty stream, its frame is adjoined and z117649 makes one forced call for its
 * effects, then returns the value of a nested call. The second alternative leads to Compound.nil,
 * and Globals.FALSE is returned if both give the empty stream.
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
			/// Pattern closure for com.ms.win32.MIDISTRMBUFFVER.
			///</summary>
			public  class com_ms_win32_MIDISTRMBUFFVER
: ClosureAtom
{
			///<summary>
			/// Generic constructor with arguments
			///</summary>
			public  com_ms_win32_MIDISTRMBUFFVER( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) : base(env) {}
			
			//overriding apply method
			///<summary>
			/// overrides ClosureAtom.apply
			///</summary>
			public override Flowable apply(Compound args, Flowable exp, Globals globals)
			{
				//args = mmpat (m12756)
				Environment matchedEnv;
				#region pattern embedded exps 

				matchedEnv = MUtils.mmpat(PatternVars.m12756, args, env);	

				#endregion
				return z117647(matchedEnv, globals);
			} // com_ms_win32_MIDISTRMBUFFVER.apply...

			public Flowable z117647(Environment env, Globals globals)
			{
				// The head of m12756's binding is passed as the expression, though neither
				// alternative in this class inspects it.
				Sexp locals = env.lookupVariable( PatternVars.m12756 ).getHead();
				Flowable result = null;
			//try m17648
			if( (result = m17648(locals, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				// The frame comes back from m17648 unchanged from PairFrame.nil, so adjoining it
				// adds no bindings made in this class.
				env = env.adjoin(((Frame) result.getHead()));
				return z117649(env, globals);
				#endregion plain body section
			} else if( (result = m17652(locals, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				#region plain body section

				env = env.adjoin(((Frame) result.getHead()));
				return Compound.nil;
				#endregion plain body section
			}

		return Globals.FALSE;
			}

			#region predicate impl section

			public Flowable m17652(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			public Flowable z117649(Environment env, Globals globals)
			{
				// Applies z112761 to a one-element list with m17650's value; forceAllSolutions
				// runs it to completion before the return expression is built, and its result is
				// dropped.
				env.lookupVariable( PatternVars.z112761 ).apply(env.lookupVariable( PatternVars.m17650 ).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).forceAllSolutions();
			// Inner to outer: z112765 is called with no arguments and its result is the only
			// argument of m12764. That result and constant z117651 then form the two arguments of
			// z112763.
			return env.lookupVariable( PatternVars.z112763 ).apply( env.lookupVariable( PatternVars.m12764 ).apply( env.lookupVariable( PatternVars.z112765 ).apply((Compound)Compound.nil , null, globals).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ), null, globals).cross( (InternalFunction) Compound.consFunc,((Sexp) PatternConsts.z117651).cross( (InternalFunction) Compound.consFunc, (Flowable) Compound.nil ) ), null, globals);
			}

			#endregion predicate impl section
			#region Predicate1 impl section (functor_with_cut)

			/// <summary>
			/// Matches any expression: it neither checks nor binds, so the first branch of z117647
			/// depends only on this returned frame.
			/// </summary>
			public Flowable m17648(Sexp expr, Frame cframe, Environment env, Globals globals)
			{
				return cframe;
			}
			#endregion Predicate1 impl section (functor_with_cut)
			} // com_ms_win32_MIDISTRMBUFFVER...
}
