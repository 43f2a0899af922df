/*
 * Rewrites one argument expression by matching it against three clauses, tried in order, and
 * building a replacement expression from the first clause that matches. apply binds the incoming
 * arguments to a pattern variable, and z114737 takes the head of that binding and passes it to
 * each clause matcher in turn. Each matcher returns either a frame of new bindings or the empty
 * stream. On success the frame is adjoined to the environment, so the result-building code can
 * look up the bound values. The first clause is matched in two stages joined by flatmap, and call
 * dispatches the second stage by label.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;

	public class com_ms_com_IAccessible_getAccDescription : ClosureAtom
	{
		public com_ms_com_IAccessible_getAccDescription(Environment env):base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds args according to the pattern variable m13096 in an environment
			// extending this.env, and z114737 reads that same variable back.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, this.env);
			return z114737(env, globals); 
		}

		public Flowable z114737(Environment env, Globals globals)
		{
			Sexp expr;
			Flowable matched;
			Frame mframe = PairFrame.nil;
			// getHead takes only the first element of the bound value, so that single expression
			// is all the clauses ever see.
			expr = (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096)).getHead();
			// Clauses are tried first to last. A later matcher runs only when every earlier one
			// has returned the empty stream.
			if ((matched = m14742(expr, mframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the matched stream is used. Adjoining it makes bindings
				// such as m13158 and m13132 visible to the lookups below.
				env = env.adjoin((Frame)matched.getHead());
				// x.cross(Compound.consFunc, rest) conses x onto rest, so x.cross(consFunc, nil)
				// is the one-element list (x) used as an argument list for apply. The m13158 value
				// passes through z113129 and is paired with the constant z114743 for m13164. The
				// m13132 value passes through z113129 and then m13126. These two results form the
				// argument list for m13124.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114743)).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((matched = z114745(expr, mframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matched.getHead());
				// The argument list for m13168 starts with Globals.FALSE. Deeper in the nesting,
				// the m13132 value bound by m14744 is passed to MUtils.theexecuting together with
				// a one-element compound holding m13176.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp)Globals.FALSE).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114743)).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting(new Compound((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176), Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m2582)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((matched = m14746(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// This is the fallback clause. m14746 ignores expr, so reaching this branch
				// depends only on its returned frame.
				env = env.adjoin((Frame)matched.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// m14746 returns the frame it was given unchanged and binds nothing.
		/// </summary>
		public Flowable m14746(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			{
				return cframe;
			}

		}

		public Flowable z114745(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound guard;
			// wfeFunctorCheckExpression compares the functor of exp with z113167. A non-null guard
			// is the matched compound, and its cdr holds the argument list.
			if ((guard = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))) != null)
				return m14744(((Compound)guard).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable m14744(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This accepts exactly one argument. For example, (a) binds m13132 to a, while () or
			// (a b) yields the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132), (Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable m14742(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound guard;
			if ((guard = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))) != null)
				return z114741(((Compound)guard).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable z114741(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The list must be non-empty. Its first element is matched now by m14740, and the rest
			// is deferred to the continuation.
			if (exp != Compound.nil)
			{
				Flowable str_rc0;
				com_ms_com_IAccessible_getAccDescription obj = this;
				int __gl = 0;
				// __glo carries the rest of the list, env and globals, which call reads back as
				// state[0], state[1] and state[2]. __gl set to 0 selects case 0.
				object[] __glo = new object[]{exp.cdr, env, globals};
				// flatmap feeds each frame that m14740 yields into the continuation, so the
				// remaining element is matched on top of the bindings from the first element.
				return (((str_rc0 = m14740(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj, __gl, __glo))));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable m14738(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like m14744, this requires exactly one remaining element and binds it to m13132 in
			// the frame passed in.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132), (Flowable)exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable m14740(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Compound guard;
			if ((guard = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))) != null)
				return z114739(((Compound)guard).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable z114739(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This requires exactly two arguments. For example, (p q) binds m13158 to p and m13108
			// to q. addBinding returns a frame that is reassigned to cframe, so both bindings
			// accumulate.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158), (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108), (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// GenericInternalFunction invokes this continuation during flatmap. arg is a frame
		/// produced by m14740 and becomes the starting frame for m14738. Any label other than 0
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{

				case (0):

					{
						return m14738(((Compound)(state[0])), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
					}

			}
			return result;
		}
	}
}
