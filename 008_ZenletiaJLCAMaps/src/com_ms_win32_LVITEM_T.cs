/*
 * Acts as a callable closure in the Kablok runtime. apply binds the incoming argument list under
 * m12756 in the environment the closure captured, then matchClauses tries a first pattern and a
 * default pattern against the head of that list. Both matchers here hand back the frame they
 * receive without inspecting the expression, so the branch taken depends only on whether that
 * frame differs from KStream.theEmptyStream. On the first branch, evaluateFirstClause makes two
 * calls through functions looked up in the environment: one run for its effect, then one whose
 * result is returned.
 */
using System;

namespace Zenletia.JLCA.Maps
{

	///<summary>
	/// This class is a mapping for the com_ms_win32_LVITEM_T.
   ///</summary>
   public class com_ms_win32_LVITEM_T : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

      /// <summary>
      /// Contructor of the class. Takes the environment where the given
      /// instance was created.
      /// </summary>
      /// <param name="env">The environment that contains the given instance.</param>
      public com_ms_win32_LVITEM_T(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
		 : base(env)
		{
		}

		/// <summary>
		/// Builds the call environment from args and this.env, the environment captured by the
		/// constructor, and passes it to matchClauses. The clauses read the arguments back from
		/// that environment rather than from args.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Zenletia.Kablok.Runtime.evaluator.environments.Environment env;

			// MUtils.mmpat matches args against the m12756 pattern within this.env. matchClauses
			// looks up m12756 in the returned environment, so both places must use the same key.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,args,this.env);
         return matchClauses(env,globals);
      }

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m12756 is matched against the clauses.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Clauses are tried in order, first pattern before default. A matcher signals failure
			// by returning KStream.theEmptyStream, and if both fail the call yields Globals.FALSE.
			if ((solution = matchFirstPattern(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The head of the successful result is cast to a Frame and adjoined, which puts
				// its bindings in scope for evaluateFirstClause. That method reads every value it
				// needs through env.lookupVariable.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution.getHead());
				return evaluateFirstClause(env,globals);
			}
			else if ((solution = matchDefaultPattern(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// On the default clause the result is Compound.nil rather than the value of any
				// evaluated expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Places no condition on expr and returns the frame passed in, which matchClauses supplies
		/// as PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchDefaultPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Runs in two steps whose order matters. The call through z112761, on a list built from
		/// the z114277 value, is forced to completion with forceAllSolutions and its result
		/// discarded, so its effects happen before the returned expression is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluateFirstClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761)).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114277).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Evaluated inside out. z112765 is called with Compound.nil, and its result is joined
			// by cross with consFunc and Compound.nil into the argument list for m12764. That
			// result is then crossed with a list built the same way from the constant
			// xxxxx.m14278, giving the argument list for z112763, whose result is returned.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14278).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		

		/// <summary>
		/// Places no condition on expr and returns the incoming frame, so this clause wins whenever
		/// that frame is not the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
	}
}
