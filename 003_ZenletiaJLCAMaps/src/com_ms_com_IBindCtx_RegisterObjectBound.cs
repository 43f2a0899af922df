/*
 * Rewrites one expression inside a rule-based term rewriter by trying three patterns in order and
 * building a replacement term for the first one that matches. apply matches its argument list
 * against m13096 through MUtils.mmpat, then hands the resulting environment to z115295. z115295
 * takes the head of m13096 and tries the matchers m15300, z115303 and m15304. Each matcher returns
 * a stream whose head is a frame of bindings; z115295 adjoins that frame and builds the result
 * from closures fetched with lookupVariable. The first pattern is matched in stages: its last
 * argument is deferred through a GenericInternalFunction that call routes to m15296 under label 0.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Deriving from ClosureAtom lets the evaluator apply this object, and lets flatmap
	/// continuations that name it as factory come back through call.
	/// </summary>
	public class com_ms_com_IBindCtx_RegisterObjectBound : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_com_IBindCtx_RegisterObjectBound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The environment mmpat builds by matching args against m13096 on top of the closure's
			// env; z115295 reads m13096 back from it.
			Environment env_1_1__ = null;
			// Match Expression 
			env_1_1__ = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096, args, env);


			// The rewritten term, or Globals.FALSE, is returned unchanged to the caller of apply.
			return  z115295(env_1_1__, globals);


		}
		
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115295 (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to m13096 is examined, so further elements of that
			// list play no part in the rewrite.
			Sexp expr_2_1__ = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
			Flowable result_3_1__ = null;
			// Each matcher gets PairFrame.nil and builds its own frame from addBinding's return
			// values, so branches start from the same empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: an m13122 form whose first argument is a two-element z113161 form and
			// which has exactly one more argument; for (m13122 (z113161 a b) c) the frame binds
			// m13158=a, m13108=b, m13132=c.
			if ((result_3_1__ = m15300(expr_2_1__, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the match stream is used, so the first successful frame wins
				// and later ones are ignored.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_3_1__.getHead());
				// Builds m13124 applied to two elements: m13164 applied to (z113129 applied to
				// m13158's value, z115301), and m13126 applied to (z113129 applied to m13132's
				// value); m13108 is not read here.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115301.cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil)), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil)), (Flowable) null, globals);
			}
			else if ((result_3_1__ = z115303(expr_2_1__, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes m13132 resolve to the single argument of the z113167
				// form.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_3_1__.getHead());
				// Applies m13168 to a five-element list: Globals.FALSE, z113169 of three nullary
				// calls, z115301, m13172 of one z113173 term, and m13100 applied to m7352; m13132
				// enters only through MUtils.theexecuting inside the z113175 call.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168).apply(((Sexp) Globals.FALSE).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170).apply((Compound)Compound.nil, (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113171).apply((Compound)Compound.nil, (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m14660).apply((Compound)Compound.nil, (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil))), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z115301.cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174).apply((Compound)Compound.nil, (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175).apply(MUtils.theexecuting((Compound) new Compound((Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176, (Compound) Compound.nil), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132)).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976.cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil))), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100).apply(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m7352.cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil), (Flowable) null, globals).cross(((InternalFunction) Compound.consFunc), (Flowable)Compound.nil))))), (Flowable) null, globals);
			}
			else if ((result_3_1__ = m15304(expr_2_1__, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Third branch, tried only when both patterns above fail.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result_3_1__.getHead());
				// The fallback result is the empty compound, not Globals.FALSE.
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		
		/// <summary>
		/// Returns the frame it was given without inspecting expr, so as the last branch it accepts
		/// any expression the first two rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15304 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Second-pattern entry: the expression's functor must be z113167.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115303 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression yields null when the head does not match; otherwise the
			// returned value is treated as a Compound and its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167)) != null)
				return m15302(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one argument and binds it to m13132.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15302 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Non-empty with an empty tail means exactly one element; zero or two or more
			// arguments give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First-pattern entry: the outer functor must be m13122 before any argument is looked at.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15300 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122)) != null)
				return  z115299(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the argument list of the m13122 form: first element through m15298, remainder
		/// through m15296 once that succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115299 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An m13122 form with no arguments cannot match.
			if (exp != Compound.nil)
			{
				// Stream of frames for the first argument; empty when it is not a two-element
				// z113161 form.
				Flowable concat_31_4_ = m15298(exp.car, cframe, env, globals);
				com_ms_com_IBindCtx_RegisterObjectBound factory_32_4_ = this;
				int label_33_4_ = 0;
				// exp.cdr, env and globals are captured because the continuation only receives the
				// frame as its argument; call reads them back by index 0, 1, 2.
				object[] state_34_4_ = new object[]{exp.cdr, env, globals};
				// flatmap runs the continuation on each frame from concat_31_4_, so an empty
				// stream there makes the whole match empty.
				return concat_31_4_.flatmap((InternalFunction) new GenericInternalFunction(factory_32_4_, label_33_4_, state_34_4_));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation body for the first pattern: the remaining arguments must be exactly one
		/// term, bound to m13132 in the frame produced for the z113161 argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15296 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A zero-length or longer remainder yields the empty stream, and the flatmap in
			// z115299 then fails the whole first pattern.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13132, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Checks the first argument's functor against z113161 before its arguments are bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m15298 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in m15300, a null result means the head did not match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161)) != null)
				return  z115297(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two arguments of the z113161 form in order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z115297 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length must be exactly 2; (z113161 a) or (z113161 a b c) give the empty stream.
			if (exp.Length() == 2)
			{
				// First element goes to m13158.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158, (Flowable) exp.car));
				exp = exp.cdr;
				// Second element goes to m13108.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher invoked by GenericInternalFunction; label selects the step and
		/// state carries the values captured when it was created.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable _retres_0_2_ = null;
			
			// z115299 is the only place here that creates a continuation, and it always uses label
			// 0.
			switch (label)
			{
				
				case 0:
				// arg is the frame produced by m15298, so the binding for m13132 is added on top
				// of m13158 and m13108.
				_retres_0_2_ = m15296((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				
			}
			
			// A label with no case leaves this at null.
			return _retres_0_2_;
		}
	}
}
