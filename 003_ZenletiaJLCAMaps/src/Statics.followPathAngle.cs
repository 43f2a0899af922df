/*
 * Binds the incoming arguments, takes the head of the bound value and chooses one of five results
 * by trying structural patterns in a fixed order. Each pattern checks a functor, then walks the
 * argument list one element at a time, adding each element to a Frame as a named binding. Where a
 * guard is attached, it is evaluated in the environment extended with that candidate frame.
 * Partial matches travel as streams of frames: flatmap hands each frame to the next element's
 * matcher through the numbered cases of call. The first pattern that yields a non-empty stream has
 * its first frame adjoined to the environment, and its body builds the result from those bindings.
 */
using System;
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	/// <summary>
	/// Pattern-dispatching closure; the env used by apply is inherited from ClosureAtom and is the
	/// one supplied to this constructor.
	/// </summary>
	public class com_ms_dxmedia_Statics_followPathAngle:ClosureAtom
	{
		public com_ms_dxmedia_Statics_followPathAngle(Environment env):base(env)
		{
		}
		/// <summary>
		/// exp is not used here; args are matched by MUtils.mmpat against the pattern keyed by
		/// z166705, and the resulting environment drives all of the dispatch below.
		/// </summary>
		override public Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newenv = null;
			// m72684 reads z166705 back from this environment, so the binding made here is its
			// input besides globals.
			newenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, env);
			return m72684(newenv, globals);
		}
		/// <summary>
		/// Tries five alternatives in order and returns the body of the first that matches.
		/// Alternatives 1 and 3 accept the same functor m66754 and the same shape, as do 2 and 4
		/// with z166783, and differ only in the guard on their last element. When both guards would
		/// hold, the earlier branch wins, so reordering the tests changes results.
		/// </summary>
		public Flowable m72684(Environment env, Globals globals)
		{
			// Only the head is matched; for example, if z166705 holds a stream whose head is
			// (m66754 (m66778 a b) p q), exp1 is that list.
			Sexp exp1 = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// Each test keeps its stream in matchresult and compares it by reference with
			// KStream.theEmptyStream; a non-empty stream means at least one frame satisfied the
			// pattern and every guard on the way.
			if ((matchresult = m72698(exp1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used even if several exist; its bindings
				// z166775, z166751, m67124 and z167125 become visible to z172699.
				env = env.adjoin( (Frame) matchresult.getHead());
				return z172699(env, globals);
			}
			else if ((matchresult = z172711(exp1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Alternative 2 binds only m67124 and z167125; its body ignores them and calls the
				// function bound to m66784 with no arguments.
				env = env.adjoin( (Frame) matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply( Compound.nil, null, globals);
			}
			else if ((matchresult = z172725(exp1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Alternative 3 has the shape of alternative 1 but a different guard on the last
				// element; it is tried only after alternative 1 produced no frame.
				env = env.adjoin( (Frame) matchresult.getHead());
				return m72726(env, globals);
			}
			else if ((matchresult = m72738(exp1, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Alternative 4 mirrors alternative 2 with the guard of alternative 3 on its last
				// element, and returns the same call as alternative 2.
				env = env.adjoin( (Frame) matchresult.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply( Compound.nil, null, globals);
			}
			else if ((matchresult = z172739(exp1, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// z172739 returns the frame it is given without looking at exp1, so this adjoin
				// adds no bindings.
				env = env.adjoin( (Frame) matchresult.getHead());
				// Result for input that fits none of the four structured patterns is the empty
				// list.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher: ignores expr and returns the incoming frame unchanged as its one
		/// solution.
		/// </summary>
		public Flowable z172739(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Matcher for alternative 4. wfeFunctorCheckExpression gives null when the functor is not
		/// z166783, which becomes the empty stream; otherwise the argument list (the cdr) goes on
		/// to z172737.
		/// </summary>
		public Flowable m72738(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return z172737(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First element of alternative 4: bound as m67124, filtered by the guard in z172729, then
		/// the rest continues through label 13. An empty argument list fails at once.
		/// </summary>
		public Flowable z172737(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m72732(m72730(exp.car, cframe, env, globals), env, globals);
				// flatmap runs the continuation once per surviving frame; the captured exp.cdr,
				// env and globals come back as state[0], state[1] and state[2] in case 13 of call,
				// with the frame as arg.
				return matchresult.flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last element of alternative 4: exactly one element must remain, so (z166783 p q) can
		/// match but (z166783 p q r) cannot; it is bound as z167125 and checked by the z172733
		/// guard.
		/// </summary>
		public Flowable m72728(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m72736(m72734(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter (all eight such methods work alike): an empty input stays empty; otherwise
		/// the guard runs in env plus the candidate frame. An empty guard result rejects the frame,
		/// a single result keeps it unless it is Globals.FALSE, and a longer stream goes through
		/// case 12 of call. There the frame is kept once per non-FALSE value: three guard values,
		/// two of them not FALSE, keep the frame twice.
		/// </summary>
		public Flowable m72736(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				// The cast works because matchers return a Frame itself as their one-solution
				// stream.
				rtn = z172733(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 12, matchresult));
				return rtn;
			}
		}
		/// <summary>
		/// Guard for the last element of alternatives 3 and 4: calls the function bound to m66744
		/// with the z167125 binding and the result of z166745 applied to the constant m67160.
		/// </summary>
		public Flowable z172733(Environment env, Globals globals)
		{
			// cross with Compound.consFunc conses values onto nil, building the argument list
			// passed to each apply.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the element as z167125 with no check of its own; the cast requires the element to
		/// be a Flowable.
		/// </summary>
		public Flowable m72734(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the first element of alternative 4, using z172729 and continuation
		/// label 11.
		/// </summary>
		public Flowable m72732(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = z172729(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 11, matchresult));
				return rtn;
			}
		}
		/// <summary>
		/// Same guard expression as z172689, m72702 and m72716: m66744 applied to the m67124
		/// binding and to z166745 of the constant z171967.
		/// </summary>
		public Flowable z172729(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the element as m67124; the check on it follows in m72732.
		/// </summary>
		public Flowable m72730(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Body of alternative 3; identical to z172699 except that the constant z172727 takes the
		/// place of m72700 in the nested z166731 chain.
		/// </summary>
		public Flowable m72726(Environment env, Globals globals)
		{
			// The results of these two calls are dropped; forceAllSolutions runs each fully before
			// the returned value is built, keeping their order.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Passes the z166775 binding, which only alternatives 1 and 3 set, from the first
			// argument of the inner m66778 term.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Returns m66766 on two arguments. The first is m66732 applied to z166821(), folded
			// through z166731 three times with m66822, z166823 and z172727 in that order. The
			// second is m66768 applied to z166795 of the m67124 binding and z166795 of the z167125
			// binding.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z172727.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for alternative 3: same functor m66754 as alternative 1, continuing with m72724.
		/// </summary>
		public Flowable z172725(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return m72724(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First element must itself be a two-argument m66778 term, checked by m72714; each
		/// resulting frame continues through label 10 to m72712.
		/// </summary>
		public Flowable m72724(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m72714(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second element of alternative 3: bound as m67124, guarded through z172719, then label 9
		/// leads to z172715. It does not check that an element follows; z172715 rejects the list
		/// when none does.
		/// </summary>
		public Flowable m72712(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z172719(z172717(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last element of alternative 3: exactly one must remain; bound as z167125 and guarded by
		/// m72720, which is where alternative 3 parts from alternative 1.
		/// </summary>
		public Flowable z172715(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z172723(z172721(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the last element of alternative 3, continuation label 8.
		/// </summary>
		public Flowable z172723(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = m72720(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 8, matchresult));
				return rtn;
			}
		}
		/// <summary>
		/// Same call as z172733: m66744 on the z167125 binding and z166745 of m67160.
		/// </summary>
		public Flowable m72720(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z172721(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the second element of alternative 3, continuation label 7.
		/// </summary>
		public Flowable z172719(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = m72716(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 7, matchresult));
				return rtn;
			}
		}
		public Flowable m72716(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z172717(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Checks that the inner term has functor m66778 before z172713 binds its arguments.
		/// </summary>
		public Flowable m72714(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z172713(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: (m66778 a b) binds z166775 to a and z166751 to b, while
		/// (m66778 a) or (m66778 a b c) gives the empty stream. No guard applies to these bindings.
		/// </summary>
		public Flowable z172713(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matcher for alternative 2: functor z166783, continuing with m72710.
		/// </summary>
		public Flowable z172711(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m72710(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First element of alternative 2: bound as m67124 and filtered by z172705, then label 6
		/// passes each frame to z172701.
		/// </summary>
		public Flowable m72710(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z172705(z172703(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last element of alternative 2: exactly one must remain; bound as z167125 and guarded by
		/// m72706, which calls z167177 with no arguments instead of z166745 on a constant, the one
		/// difference from alternative 4.
		/// </summary>
		public Flowable z172701(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z172709(z172707(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the last element of alternative 2, continuation label 5.
		/// </summary>
		public Flowable z172709(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = m72706(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 5, matchresult));
				return rtn;
			}
		}
		/// <summary>
		/// Same guard expression as z172693: m66744 on the z167125 binding and the result of
		/// z167177().
		/// </summary>
		public Flowable m72706(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z172707(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the first element of alternative 2, continuation label 4.
		/// </summary>
		public Flowable z172705(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = m72702(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 4, matchresult));
				return rtn;
			}
		}
		public Flowable m72702(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable z172703(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Body of alternative 1; same three steps as m72726, with the constant m72700 in the
		/// z166731 chain.
		/// </summary>
		public Flowable z172699(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m72700.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for alternative 1: functor m66754, continuing with z172697.
		/// </summary>
		public Flowable m72698(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z172697(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// First element of alternative 1 must be a two-argument m66778 term (z172687); frames move
		/// on through label 3 to z172685.
		/// </summary>
		public Flowable z172697(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z172687(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second element of alternative 1: bound as m67124, guarded through m72692, then label 2
		/// passes survivors to m72688.
		/// </summary>
		public Flowable z172685(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m72692(m72690(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last element of alternative 1: exactly one must remain; bound as z167125 and guarded
		/// through m72696 and z172693.
		/// </summary>
		public Flowable m72688(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m72696(m72694(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the last element of alternative 1, continuation label 1.
		/// </summary>
		public Flowable m72696(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = z172693(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 1, matchresult));
				return rtn;
			}
		}
		public Flowable z172693(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m72694(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Guard filter for the second element of alternative 1, continuation label 0.
		/// </summary>
		public Flowable m72692(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rtn = null;
				rtn = z172689(env.adjoin( (Frame) matchresult), globals);
				if (rtn == KStream.theEmptyStream)
					rtn = KStream.theEmptyStream;
				else if (rtn.isSingletonStream())
					if (rtn != Globals.FALSE)
						rtn = matchresult;
					else
						rtn = KStream.theEmptyStream;
				else
					rtn = rtn.flatmap(new GenericInternalFunction(this, 0, matchresult));
				return rtn;
			}
		}
		public Flowable z172689(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z171967.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		public Flowable m72690(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Inner-term check for alternative 1, the same test as m72714.
		/// </summary>
		public Flowable z172687(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return m72686(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument binding as z172713, feeding alternative 1 instead of alternative 3.
		/// </summary>
		public Flowable m72686(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for flatmap. Labels 0, 1, 4, 5, 7, 8, 11 and 12 are guard
		/// filters: state[0] is the candidate frame and arg is one guard value. Labels 2, 3, 6, 9,
		/// 10 and 13 resume matching, with state[0] the rest of the list, state[1] the environment,
		/// state[2] the globals and arg the frame so far. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable rtn = null;
			switch (label)
			{
				
				// A non-FALSE guard value yields the saved frame; FALSE yields the empty stream,
				// so that value adds no solution.
				case 0: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 2, from z172685: match the last element of alternative 1.
				case 2: 
					rtn = m72688((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 3, from z172697: match the second element of alternative 1.
				case 3: 
					rtn = z172685((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 5: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 6, from m72710: match the last element of alternative 2.
				case 6: 
					rtn = z172701((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 9, from m72712: match the last element of alternative 3.
				case 9: 
					rtn = z172715((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Label 10, from m72724: match the second element of alternative 3.
				case 10: 
					rtn = m72712((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
						rtn = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 13, from z172737: match the last element of alternative 4.
				case 13: 
					rtn = m72728((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return rtn;
		}
	}
}
