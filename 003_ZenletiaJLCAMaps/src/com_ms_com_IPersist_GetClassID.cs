/*
 * Translates one call form in the Kablok pattern language. apply binds the argument list to
 * xxxx.m13096, and MatchTemplate tests the head of that binding against three options in order.
 * MatchFunctorCall accepts functor m13122 applied to exactly one argument, where that argument
 * must be functor z113161 applied to exactly two arguments. BindArguments binds those two
 * arguments to m13158 and m13108, and BuildTranslation builds the result from them.
 * MatchEmptyFunctor accepts functor z113167 with no arguments and returns the result of calling
 * the z113205 function with an empty list. Otherwise MatchDefault leads to Compound.nil, and
 * Globals.FALSE is returned when nothing matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_IPersist_GetClassID:ClosureAtom
	{
		
		public com_ms_com_IPersist_GetClassID(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			environment = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);
			return MatchTemplate(environment, globals);
		}
		
		/// <summary> Helper function to follow templates with multiple options specified.
		/// </summary>
		public Flowable MatchTemplate(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable solution = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// cframe stays PairFrame.nil, so each option starts with no bindings, and a failed
			// option leaves nothing behind for the next one.
			if ((solution = MatchFunctorCall(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoining the frame built by BindArguments is what lets BuildTranslation look up
				// m13158.
				env = env.adjoin((Frame) solution.getHead());
				return  BuildTranslation(env, globals);
			}
			else if ((solution = MatchEmptyFunctor(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				// The z113205 function is called with Compound.nil as its argument list, because
				// the matched form carried no arguments.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113205).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals);
			}
			else if ((solution = MatchDefault(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		public  Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public  Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by
			// z113167, and its cdr is the argument list. A null result means the functor did not
			// match, and the empty stream is returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return MatchNoArguments(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an empty argument list matches. For example, (z113167) passes and the frame
			// comes back unchanged with no bindings, while (z113167 X) fails.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works in three steps that must stay in this order. First, m15436 is defined as the
		/// result of calling the m15226 function with the list (z115437, result of m13100 applied
		/// to (z113101)), forced by forceAllSolutions. Second, m13424 is called on the result of
		/// m13124, whose two arguments are m13164 applied to (z113129 of m13158, z116397) and
		/// m13126 applied to (z114653 of z113129 of m15436); this call is also forced. Third,
		/// z113129 is applied to m15436 and returned. Both later steps look up m15436, so the
		/// definition must come first.
		/// </summary>
		public Flowable BuildTranslation(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15436, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15226).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115437).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z113101).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			// forceAllSolutions makes this call run fully before the return, even though its value
			// is discarded. m13158 here is the first inner argument bound by BindArguments.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13424).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z116397).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z114653).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15436).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The returned value is z113129 applied to the one-element list holding the m15436
			// defined above.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m15436).cross((InternalFunction) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Flowable) null, globals);
		}

		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The outer form must have functor m13122; its argument list goes on to
			// MatchSingleArgument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return MatchSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is required: a non-empty list whose cdr is Compound.nil. For
			// example, (m13122 X) passes X to MatchInnerFunctor, while (m13122) and (m13122 X Y)
			// both give the empty stream.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && ((Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchInnerFunctor(((Compound) exp).car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The single argument must itself be a z113161 call; its argument list goes to
			// BindArguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return BindArguments(((Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary> Binds the two arguments of the matched expression in the frame.
		/// </summary>
		public  Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The length must be exactly 2. For (z113161 A B), A is bound to m13158 and B to
			// m13108, each addBinding result replacing cframe. Any other count gives the empty
			// stream, so MatchTemplate falls through to the next option.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
