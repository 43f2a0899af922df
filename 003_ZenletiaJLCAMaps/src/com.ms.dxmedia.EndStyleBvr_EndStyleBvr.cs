/*
 * Implements a closure whose call binds its arguments against the pattern z166705 and checks the
 * head of that binding against the functor m66754. A two-argument form binds z166751 and z166743
 * and returns the value of z166709. A one-argument form binds z166751 and returns the result of a
 * nested call built from z166765, m66766, z166767 and m66768. Any other value gives the empty
 * list, with clauses tried in order and the first non-empty frame stream used.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	public class com_ms_dxmedia_EndStyleBvr_EndStyleBvr:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_dxmedia_EndStyleBvr_EndStyleBvr(Environment env):base(env)
		{
		}
		/// <summary>
		/// MUtils.mmpat binds args against pattern z166705 in the closure environment; Evaluate
		/// reads the resulting environment.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return Evaluate(matchEnv, globals);
		}
		public Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The two- and one-argument forms are told apart by argument count, so their order
			// does not change which one matches; both run before the catch-all.
			if ((object)(result = MatchTwoArgumentForm(head, frame, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Returns the value of z166709 from the extended environment; the bindings added
				// by this match are z166751 and z166743.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166709);
			}
			else if ((object)(result = MatchOneArgumentForm(head, frame, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Calls z166765 with one argument. That argument is the result of calling m66766
				// with two arguments, the results of calling z166767 and m66768 each with an empty
				// argument list (Compound.nil).
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166765).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166767).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).cross((InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if ((object)(result = MatchAnyClause(head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)result.getHead());
				// Any head that is neither form reaches this catch-all and yields the empty list.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning the frame it is given.
		/// </summary>
		public Flowable MatchAnyClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable MatchOneArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Checks the expression against functor m66754; on a non-null result its cdr, the
			// argument list, is matched next, otherwise the result is the empty stream.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return MatchOneArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly one argument: a non-empty list whose tail is Compound.nil. For
			// (m66754 a) the frame gains z166751 = a, while (m66754) and (m66754 a b) give the
			// empty stream.
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTwoArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments. For (m66754 a b) the frame gains z166751 = a and
			// then z166743 = b; an empty or three-element argument list gives the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// exp is advanced after each binding so that exp.car reads the next argument.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166743, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
