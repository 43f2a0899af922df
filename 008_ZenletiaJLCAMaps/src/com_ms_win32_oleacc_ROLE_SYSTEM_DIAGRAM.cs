/*
 * Applies a two-clause rule to its arguments. apply merges the arguments into the closure's
 * environment through pattern z118155, and z123395 takes the first value of that binding. The
 * first clause needs functor m18176 with exactly two arguments, binds them, and runs the action in
 * m23398. Otherwise a catch-all clause yields Compound.nil, and Globals.FALSE comes back only if
 * both clauses fail.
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
	public class com_ms_win32_oleacc_ROLE_SYSTEM_DIAGRAM : ClosureAtom
	{
		public com_ms_win32_oleacc_ROLE_SYSTEM_DIAGRAM(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env){}

		/// <summary>
		/// Only args is used; the exp parameter plays no part in the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			// Every variable lookup below goes through the environment mmpat returns, which is
			// built on this.env.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155, args, this.env); 
			return z123395(env, globals);
		}



		/// <summary>
		/// The order of the tests matters, because the second clause accepts everything and would
		/// hide the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z123395(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
					// Only the head of the z118155 stream is matched, and any other solutions are
					// dropped.
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr_ctxt = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

		// A match is any result other than KStream.theEmptyStream, compared by reference, and its
		// head is the frame holding the new bindings.
		if (((result = z123397(expr_ctxt, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
	 		// Once adjoined, the frame lets m23398 look up m18172 and z118173.
	 		env =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			return m23398( env,  globals);
		}
		else if (((result = m23400(expr_ctxt, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
		{
	 		env =  env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
			// When only the catch-all matches, no action runs and the rule returns the empty list.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		else
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}


		/// <summary>
		/// This clause always matches by handing back the frame it received, so with PairFrame.nil
		/// it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23400(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}



		/// <summary>
		/// Two calls run for their effects, each drained with forceAllSolutions, before the
		/// returned expression is evaluated.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23398(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
				// Applies m18160 to the value of m22328 consed onto Compound.nil, and drops the
				// result.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).forceAllSolutions();
				// Applies m21538 in the same way to the first argument that m23396 bound to
				// m18172.
				env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).forceAllSolutions();
			// Evaluated innermost first: m18164 with no arguments, then z118163 on that result.
			// The outcome is paired with the constant z123399 into the argument list of m18162,
			// whose stream is returned.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(	env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	,null, globals ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z123399).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	,null, globals );
		}


		/// <summary>
		/// wfeFunctorCheckExpression yields null unless the expression has functor m18176; a
		/// non-null result has its argument list (cdr) passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z123397(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast to Compound throws if the value returned is not a Compound.
			if ((exp = 	Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return m23396(((Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}



		/// <summary>
		/// Given arguments (a b), it returns a frame with m18172 bound to a and z118173 bound to b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m23396(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Zero, one, three or more arguments fail the clause with the empty stream.
			if (exp.Length() == 2)
			{
				// addBinding returns the extended frame, which is why each result is reassigned to
				// cframe.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, exp.car)); 
				exp = exp.cdr; 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, exp.car)); 
				exp = exp.cdr; 
				// The frame is returned directly as a Flowable, and z123395 takes it back out with
				// getHead.
				return cframe;
			}

			else 
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		  
	}
}
