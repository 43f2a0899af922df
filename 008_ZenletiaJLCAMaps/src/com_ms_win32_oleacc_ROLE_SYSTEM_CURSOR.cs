/*
 * Runs a two-clause rule over the arguments it is applied to. apply combines the pattern z118155
 * with the arguments and the captured environment, and z123385 then takes the first value bound to
 * z118155. The first clause accepts a two-argument expression with functor m18176, binds both
 * arguments, and runs the action in m23388. If that clause fails, a catch-all clause yields
 * Compound.nil, and Globals.FALSE is returned only when both clauses fail.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_oleacc_ROLE_SYSTEM_CURSOR : ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_CURSOR(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}

		/// <summary>
		/// The exp parameter is never read, so only args decides the outcome.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// mmpat returns the environment that every later lookupVariable goes through, layered
			// on this.env.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env); 
			return z123385(env, globals);
		}



		/// <summary>
		/// Tries the clauses in order, because the catch-all second clause would otherwise hide the
		/// specific one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z123385(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
					// Only the head of the stream bound to z118155 is examined, and any further
					// solutions are ignored.
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_ctxt = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		// A clause signals failure with KStream.theEmptyStream, compared by reference; any other
		// result counts as a match and its head is the frame of new bindings.
		if (((result = z123387(expr_ctxt, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
	 		// Adjoining the frame makes m18172 and z118173 visible to m23388.
	 		env =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			return m23388( env,  globals);
		}
		else if (((result = m23390(expr_ctxt, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
	 		env =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			// On the catch-all path the rule runs no action and answers with the empty list.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}


		/// <summary>
		/// This catch-all matcher ignores the expression and returns the frame it was given, so
		/// with PairFrame.nil it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23390(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}



		/// <summary>
		/// The first two calls run only for their effects, and forceAllSolutions drains each stream
		/// before the result is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23388(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
				// Applies m18160 to an argument list made by consing the value of m22328 onto
				// Compound.nil, and discards the result.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).forceAllSolutions();
				// Has the same shape, passing the m18172 argument bound by m23386.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).forceAllSolutions();
			// Built inside out: m18164 is called with no arguments and its result goes to z118163.
			// That value and the constant z123389 form the list passed to m18162, and its stream
			// is the rule's answer.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123389).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	,null, globals );
		}


		/// <summary>
		/// Continues only when wfeFunctorCheckExpression returns a non-null expression for functor
		/// m18176, then passes its cdr (the argument list) to m23386.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z123387(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast to Compound throws if the returned value is not a Compound.
			if ((exp = 	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m23386(((Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}



		/// <summary>
		/// For an argument list (a b) it returns a frame in which m18172 is bound to a and z118173
		/// to b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23386(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Any other arity, such as one or three arguments, fails the clause with the empty
			// stream.
			if (exp.Length() == 2)
			{
				// addBinding returns a frame and the result is reassigned each time, so both
				// bindings reach the returned frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car)); 
				exp = exp.cdr; 
				// The frame itself is returned as the Flowable, and z123385 reads it back with
				// getHead.
				return cframe;
			}

			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
	}
}
