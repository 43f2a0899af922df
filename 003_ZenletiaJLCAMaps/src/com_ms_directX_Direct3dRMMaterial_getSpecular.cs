/*
 * Rewrites one term, looked up from the environment, by trying three patterns in order and
 * building a replacement from the bindings of the first one that matches. apply binds the call's
 * arguments through MUtils.mmpat and passes the resulting environment to Rewrite. Rewrite reads
 * the term's head, matches it starting from an empty frame, and adjoins the winning frame. It then
 * calls functions looked up by name in that environment to build the result. The first pattern is
 * matched in two stages, its head argument here and its other arguments in call with label 0, and
 * its result is finished through the two cases of ifmethod. The second pattern's result is built
 * directly in Rewrite, and a catch-all matcher covers any other term.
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
	/// Every helper function is looked up by name through the environment each instance captures,
	/// extended by the match bindings, so the names from xxxx that the rewrite reads are resolved
	/// at call time, not when the object is built.
	/// </summary>
	public class com_ms_directX_Direct3dRMMaterial_getSpecular:ClosureAtom
	{
		/// <summary>
		/// The captured environment is kept by the base class as this.env, which apply passes to
		/// MUtils.mmpat as the scope for binding the call's arguments.
		/// </summary>
		public com_ms_directX_Direct3dRMMaterial_getSpecular (Environment env) : base(env){}

		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds the arguments under the name xxxx.m27814, and Rewrite reads the term
			// back from the returned environment under that same name, so the two uses must stay
			// in step.
			env = MUtils.mmpat (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814, args,
				this.env);
			return this.Rewrite (env, globals);
		}

		public Flowable Rewrite (Environment env, Globals globals)
		{
			// Only the head of the bound value is rewritten, and every matcher below works on that
			// one term.
			Sexp head = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27814).getHead ();
			Flowable match = null;
			// Each matcher starts from this empty frame, so bindings made while an earlier pattern
			// partly matched never reach a later one.
			Frame emptyFrame = PairFrame.nil;
			// cons and nil build argument lists: x.cross(cons, y.cross(cons, nil)) gives the
			// two-element list (x y), and none is the same empty list typed as Compound, used for
			// calls with no arguments.
			InternalFunction cons = (InternalFunction)Compound.consFunc;
			Flowable nil = (Flowable)Compound.nil;
			Compound none = (Compound)Compound.nil;
			// Patterns are tried in order, and the first matcher that does not return
			// KStream.theEmptyStream wins; the test compares references, so a matcher signals
			// failure only by returning that exact object.
			if ((object)(match = this.MatchFirstPattern (head, emptyFrame, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is adjoined, so any further solutions
				// the matcher produced are not used here.
				env = env.adjoin ((Frame)(object)match.getHead ());
				// Calls m29582 on the list (value bound to m27826, result of z129583 called with
				// no arguments), then flatmaps that stream through an ifinternalfunction. It
				// carries this object, the adjoined environment and the labels 34 and 33, which
				// are the two cases ifmethod handles.
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m29582)
					.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross (cons,
					env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129583)
					.apply (none, null, globals).cross (cons, nil)), null, globals)
					.flatmap (new ifinternalfunction (34, 33, this, env, globals));
			}
			else if ((object)(match = this.MatchSecondPattern (head, emptyFrame, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Here match is the frame returned by BindSecondPatternArgs, and its head becomes
				// the scope for the lookups below.
				env = env.adjoin ((Frame)(object)match.getHead ());
				// options is z127845 applied to the no-argument results of m27846 and z127847, in
				// that order.
				var options = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127845)
					.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27846)
					.apply (none, null, globals).cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127847)
					.apply (none, null, globals).cross (cons, nil)), null, globals);
				// first applies z127849 to three elements: the no-argument result of m27886, then
				// z127851 applied to MUtils.theexecuting of a one-element compound holding m27852
				// and the value bound to z127831, then the no-argument result of m27870.
				var first = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849)
					.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886)
					.apply (none, null, globals).cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851)
					.apply (MUtils.theexecuting (new Compound ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852, none),
					env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831)).cross (cons, nil), null, globals)
					.cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870)
					.apply (none, null, globals).cross (cons, nil))), null, globals);
				// Same shape as first, but over the value bound to m27832.
				var second = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849)
					.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886)
					.apply (none, null, globals).cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851)
					.apply (MUtils.theexecuting (new Compound ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852, none),
					env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832)).cross (cons, nil), null, globals)
					.cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870)
					.apply (none, null, globals).cross (cons, nil))), null, globals);
				// Same shape again, over the value bound to z127863, the last of the three pattern
				// arguments.
				var third = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127849)
					.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27886)
					.apply (none, null, globals).cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127851)
					.apply (MUtils.theexecuting (new Compound ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27852, none),
					env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863)).cross (cons, nil), null, globals)
					.cross (cons, env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27870)
					.apply (none, null, globals).cross (cons, nil))), null, globals);
				// Calls m27848 on the list (first second third), so the converted parts keep the
				// order in which the pattern bound them.
				var converted = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27848)
					.apply (first.cross (cons, second.cross (cons, third.cross (cons, nil))), null, globals);
				// suffix is m27818 applied to the single constant xxxxx.m7352.
				var suffix = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
					.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m7352).cross (cons, nil), null, globals);
				// The result is m27844 applied to five elements in this order: Globals.FALSE,
				// options, the constant xxxxx.m31292, converted and suffix. Reordering the cons
				// chain changes the positions the callee receives.
				return env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27844)
					.apply (((Sexp)Globals.FALSE).cross (cons, options.cross (cons,
					((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m31292).cross (cons,
					converted.cross (cons, suffix.cross (cons, nil))))), null, globals);
			}
			else if ((object)(match = this.MatchAnyPattern (head, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// MatchAnyPattern returns the empty frame it is given unchanged, so this branch
				// yields Compound.nil unless that frame is the same object as
				// KStream.theEmptyStream, the only way to reach the Globals.FALSE return below.
				env = env.adjoin ((Frame)(object)match.getHead ());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		/// <summary>
		/// Accepts any expression without inspecting it, returning the incoming frame so no
		/// bindings are added.
		/// </summary>
		public Flowable MatchAnyPattern (Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;

		/// <summary>
		/// Matches when the head's functor is xxxx.z127843. wfeFunctorCheckExpression returns null
		/// otherwise; on success its result is treated as a Compound whose cdr is the argument
		/// list.
		/// </summary>
		public Flowable MatchSecondPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,
				(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127843)) != null)
				return this.BindSecondPatternArgs (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly three arguments. For (a b c) it binds z127831 to a, m27832 to b and
		/// z127863 to c, keeping the frame each addBinding returns; two or four arguments give the
		/// empty stream.
		/// </summary>
		public Flowable BindSecondPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 3)
			{
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863,
					(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first pattern has functor xxxx.z127835, and its arguments are checked in two stages,
		/// the first argument here and the rest through the label-0 callback.
		/// </summary>
		public Flowable MatchFirstPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,
				(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127835)) != null)
				return this.MatchFirstPatternArgs (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchFirstPatternArgs (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// With no arguments there is no first argument to inspect, so the match fails at once.
			if ((object)exp != (object)Compound.nil)
			{
				// heads is a stream of frames from matching the first argument. flatmap passes
				// each one to call with label 0, and the state array packs the remaining
				// arguments, env and globals at the indices 0, 1 and 2 from which call reads them
				// back.
				Flowable heads = this.MatchFirstPatternHead (exp.car, cframe, env, globals);
				return heads.flatmap (new GenericInternalFunction (this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the arguments after the head under the same three names and in the same order as
		/// BindSecondPatternArgs, so both branches of Rewrite read them alike; any total argument
		/// count other than four fails here.
		/// </summary>
		public Flowable BindFirstPatternRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 3)
			{
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863,
					(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must itself have functor xxxx.m27830 for the first pattern to
		/// continue.
		/// </summary>
		public Flowable MatchFirstPatternHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression (exp,
				(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27830)) != null)
				return this.BindFirstPatternHead (((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments and binds m27826 and z127827 to them. Example: a term
		/// with functor z127835 and arguments (h a b c), where h has functor m27830 and arguments
		/// (x y), ends with five bindings: x, y, a, b and c.
		/// </summary>
		public Flowable BindFirstPatternHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 2)
			{
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826,
					(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127827,
					(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Callback for the flatmap in MatchFirstPatternArgs: arg is one frame produced for the
		/// head argument, and state is the array built there. Any label other than 0 returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			if (label == 0)
				result = this.BindFirstPatternRest ((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
			return result;
		}

		/// <summary>
		/// Finishes the first pattern's rewrite. Both labels combine a target with three converted
		/// arguments by calling m27836 on (target convertedArguments); any other label returns
		/// null.
		/// </summary>
		public override Flowable ifmethod (int label, Environment env, Globals globals)
		{
			Flowable result = null;
			InternalFunction cons = (InternalFunction)Compound.consFunc;
			Flowable nil = (Flowable)Compound.nil;
			switch (label)
			{
			case 33:
				{
					// Case 33's target is z127837 applied to the value bound to m27826 passed
					// through m27838, paired with the constant xxxxx.m31292.
					var target = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27826).cross (cons, nil), null, globals)
						.cross (cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m31292).cross (cons, nil)), null, globals);
					// Each argument becomes z129105 of z130147 of the pair made of m27818 applied
					// to constant z11989 and z129147 of (m27838 of the bound value, m27840 of
					// constant m5032). first, second and third use z127831, m27832 and z127863 in
					// that order.
					var first = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					var second = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					var third = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m5032).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					// m27840, the same function applied above to the constant m5032, joins the
					// three wrapped arguments into one value.
					var convertedArguments = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840)
						.apply (first.cross (cons, second.cross (cons, third.cross (cons, nil))), null, globals);
					result = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836)
						.apply (target.cross (cons, convertedArguments.cross (cons, nil)), null, globals);
				}
				break;
			case 34:
				{
					// Case 34's target is built from the constant xxxxx.z126659 through m27818,
					// not from the bound m27826. Each argument goes through m27838 directly,
					// without the z129147 and m5032 layer used in case 33.
					var target = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127837)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z126659).cross (cons, nil), null, globals)
						.cross (cons, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.m31292).cross (cons, nil)), null, globals);
					var first = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127831).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					var second = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27832).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					var third = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z129105)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z130147)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27818)
						.apply (((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxxx.z11989).cross (cons, nil), null, globals).cross (cons,
						env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27838)
						.apply (env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.z127863).cross (cons, nil), null, globals)
						.cross (cons, nil)), null, globals).cross (cons, nil), null, globals);
					// As in case 33, m27840 joins the three arguments in binding order, and m27836
					// pairs them with the target.
					var convertedArguments = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27840)
						.apply (first.cross (cons, second.cross (cons, third.cross (cons, nil))), null, globals);
					result = env.lookupVariable (pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY01_nmtq.xxxx.m27836)
						.apply (target.cross (cons, convertedArguments.cross (cons, nil)), null, globals);
				}
				break;
			}
			return result;
		}
	}
}
