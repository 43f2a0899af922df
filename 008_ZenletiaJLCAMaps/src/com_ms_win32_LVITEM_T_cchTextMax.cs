/*
 * Implements a callable closure with two clauses, where the first clause applies a real test. The
 * head of the bound argument list must pass WfeHelper's functor check against z112777 and carry
 * exactly two arguments. Those two arguments become bindings for z112773 and m12774 in a frame
 * that matchClauses adjoins to the environment before evaluateFirstClause runs. The first clause
 * forces a call through z112761 for its effect, then returns z112763 applied to the result of
 * z112779 on the z112773 value together with the constant xxxxx.z15529. Expressions failing the
 * test fall through to the default clause, which returns Compound.nil when it succeeds.
 */
using System;

namespace Zenletia.JLCA.Maps
{

	///<summary>
	/// This class is a mapping for the com_ms_win32_LVITEM_T_cchTextMax.
   ///</summary>
   public class com_ms_win32_LVITEM_T_cchTextMax : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

      /// <summary>
      /// Contructor of the class. Takes the environment where the given
      /// instance was created.
      /// </summary>
      /// <param name="env">The environment that contains the given instance.</param>
      public com_ms_win32_LVITEM_T_cchTextMax(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		 : base(env)
		{
		}

		/// <summary>
		/// Builds the call environment from args and the captured this.env, then defers all
		/// matching and evaluation to matchClauses.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env;

			// Binds the argument list under m12756. matchClauses and the first-clause body both
			// look values up in the environment returned here.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
         return matchClauses(env,globals);
      }

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m12756 value is tested, so the functor check in
			// matchFirstPattern runs on that single expression.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// cframe starts as PairFrame.nil, so the frame adjoined below holds what
			// bindFunctorArguments adds to that starting frame. A failed functor check or wrong
			// argument count returns KStream.theEmptyStream, and control moves to the default
			// clause.
			if ((solution = matchFirstPattern(expr,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes z112773 and m12774 visible to
				// evaluateFirstClause through env.lookupVariable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution.getHead());
				return evaluateFirstClause(env,globals);
			}
			else if ((solution = matchDefaultPattern(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The default clause yields Compound.nil. If even it returns the empty stream, the
				// call yields Globals.FALSE.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Places no condition on expr and returns the frame passed in (PairFrame.nil from
		/// matchClauses).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// The call through z112761 on the z114277 value is forced with forceAllSolutions and its
		/// result dropped. This step must precede the return expression so its effects come first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// z112779 receives a list built from the z112773 value, which is the first argument
			// bound by bindFunctorArguments. Its result is crossed with a list built from the
			// constant xxxxx.z15529, and the combined list is passed to z112763, whose result is
			// returned.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779)).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.z15529).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		

		/// <summary>
		/// The parameter exp is reassigned to the checker's result. A non-null result is treated as
		/// a Compound whose cdr holds the arguments after the functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression is compared against z112777. A null result means no match,
			// and the empty stream is returned so matchClauses tries the default clause.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777)) != null)
				return bindFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds positional arguments into cframe. Each addBinding result is assigned back, so the
		/// returned frame carries every binding added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required. For an argument list (a b), z112773 is bound to
			// a and m12774 to b; a list of one or three elements returns the empty stream instead.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773,exp.car));
				// Advancing with cdr makes exp.car the second argument for the next binding.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
