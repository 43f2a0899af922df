/*
 * Chooses between two zero-argument functions held in the environment, based on the shape of one
 * bound argument, and returns what the chosen function returns. apply binds the incoming arguments
 * to the pattern xxxx.m8, then evaluateClauses takes that variable's head and tries four clause
 * matchers in a fixed order. Each matcher returns either KStream.theEmptyStream or frames of
 * bindings, so a pattern can yield several solutions. Most matchers pass their frame to a filter
 * that runs a test through the z1103 function. Where a step needs more input, the matcher hands
 * its saved state to flatmap with a numbered label, and the runtime later calls call with that
 * label and the state.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// A ClosureAtom keeps the environment it is built with, and apply matches new arguments
	/// against that environment as this.env.
	/// </summary>
	public class com_ms_fx_FxMSVM10_getColorType : ClosureAtom
	{
        public com_ms_fx_FxMSVM10_getColorType(Environment env) 
            : base(env) {}

		/// <summary>
		/// Entry point when the closure is applied. The exp argument is not used, and every result
		/// comes from evaluateClauses.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The argument list is matched against the xxxx.m8 pattern, starting from the
			// closure's captured environment, so every later lookup sees both the captured
			// bindings and the new ones.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8, args, this.env);
			return evaluateClauses(env, globals);
		}

		/// <summary>
		/// Clauses 1 and 3 both end by calling xxxx.m12, and clauses 2 and 4 both end by calling
		/// xxxx.z135. Order matters because clauses 2 and 4 accept the same shape: if clause 2's
		/// test fails, clause 4 gets the same value and tests it against a different constant.
		/// </summary>
		public Flowable evaluateClauses(Environment env, Globals globals)
		{
			// Only the head of the bound m8 value is inspected; the tail of that stream is ignored
			// here.
			Sexp headval = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable s = null;
			// Every clause starts from an empty frame, so no bindings leak from one failed clause
			// into the next.
			Frame cframe = PairFrame.nil;
			if ((s = matchClause1(headval, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used; any further frames in s are dropped. The
				// frame is adjoined so the called function can see m20, z121 and m76.
				env = env.adjoin((Frame) s.getHead());
				// The chosen function is called with no arguments, and its result becomes the
				// result of apply.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((s = matchClause2(headval, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((s = matchClause3(headval, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m12).apply(Compound.nil, null, globals);
			}
			else if ((s = matchClause4(headval, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) s.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z135).apply(Compound.nil, null, globals);
			}
			else if ((s = matchDefault(headval, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// matchDefault hands back the frame it was given, so this branch is taken unless
				// that frame is itself the empty stream. It yields Compound.nil without calling
				// anything.
				env = env.adjoin((Frame) s.getHead());
				return Compound.nil;
			}
			else
			return Globals.FALSE;
		}

		/// <summary>
		/// A catch-all: it ignores expr and returns cframe unchanged.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Accepts only an expression whose functor is xxxx.m34. This is the same check
		/// matchClause2 makes; clause 4 differs only in the constant its test uses.
		/// </summary>
		public Flowable matchClause4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
			return matchClause4Args(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument after the functor. A list of zero or two or more arguments
		/// gives the empty stream.
		/// </summary>
		public Flowable matchClause4Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return filterClause4(bindClause4Value(exp.car, cframe, env, globals), env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Turns the test result into keep-or-drop. An empty result drops the frame. A single
		/// non-FALSE value keeps it, and a single FALSE drops it. A result with more than one value
		/// is flatmapped through label 5, which keeps one copy of the frame for each non-FALSE
		/// value.
		/// </summary>
		public Flowable filterClause4(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			else
			{
				Flowable r = null;
				// The test runs in an environment extended with the candidate frame, so the m76
				// binding made in bindClause4Value can be looked up there.
				r = testClause4(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
				r = KStream.theEmptyStream;
				else
				if (r.isSingletonStream())
				if (r != Globals.FALSE)
				r = matchresult;
				else
				r = KStream.theEmptyStream;
				else
				r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] {matchresult}));
				return r;
			}
		}

		/// <summary>
		/// Builds an argument list whose first element is the m76 value and whose second element is
		/// the result of applying m104 to the one-element list holding constant z1121. z1103 is
		/// applied to that list.
		/// </summary>
		public Flowable testClause4(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single argument to m76 in a new frame, which the filter then tests.
		/// </summary>
		public Flowable bindClause4Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Accepts an expression whose functor is xxxx.z131, like clause 1; the two clauses differ
		/// only in the constant passed to m104 in the test.
		/// </summary>
		public Flowable matchClause3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
			return matchClause3Args(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must match an m24 form. flatmap then continues with the remaining
		/// arguments through label 4, with exp.cdr, env and globals saved as state.
		/// </summary>
		public Flowable matchClause3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return matchClause3First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through call label 4 with a frame already holding m20 and z121. Exactly one
		/// argument must remain, and it is bound to m76 before filtering.
		/// </summary>
		public Flowable matchClause3Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return filterClause3(bindClause3Value(exp.car, cframe, env, globals), env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rules as filterClause4. A result with more than one value goes through
		/// label 3.
		/// </summary>
		public Flowable filterClause3(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			else
			{
				Flowable r = null;
				r = testClause3(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
				r = KStream.theEmptyStream;
				else
				if (r.isSingletonStream())
				if (r != Globals.FALSE)
				r = matchresult;
				else
				r = KStream.theEmptyStream;
				else
				r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] {matchresult}));
				return r;
			}
		}

		/// <summary>
		/// Same argument list as testClause4, with constant z1121 passed to m104.
		/// </summary>
		public Flowable testClause3(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds the m76 binding to the frame that already holds m20 and z121 from
		/// matchClause3FirstArgs.
		/// </summary>
		public Flowable bindClause3Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Checks that the first argument has functor xxxx.m24 before its two arguments are bound.
		/// </summary>
		public Flowable matchClause3First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
			return matchClause3FirstArgs(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The nested form needs exactly two arguments. For example, an m24 form with arguments a
		/// and b binds m20 to a and z121 to b; one or three arguments give the empty stream.
		/// </summary>
		public Flowable matchClause3FirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts an m34 expression with one argument. Its test uses constant z1105, where clause
		/// 4 uses z1121.
		/// </summary>
		public Flowable matchClause2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m34)) != null)
			return matchClause2Args(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument rule as matchClause4Args.
		/// </summary>
		public Flowable matchClause2Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return filterClause2(bindClause2Value(exp.car, cframe, env, globals), env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rules as filterClause4. A result with more than one value goes through
		/// label 2.
		/// </summary>
		public Flowable filterClause2(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			else
			{
				Flowable r = null;
				r = testClause2(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
				r = KStream.theEmptyStream;
				else
				if (r.isSingletonStream())
				if (r != Globals.FALSE)
				r = matchresult;
				else
				r = KStream.theEmptyStream;
				else
				r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] {matchresult}));
				return r;
			}
		}

		/// <summary>
		/// Applies z1103 to the m76 value and to m104 applied to the one-element list holding
		/// z1105.
		/// </summary>
		public Flowable testClause2(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the single m34 argument to m76.
		/// </summary>
		public Flowable bindClause2Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Tried first in evaluateClauses. It matches a z131 form whose first argument is an m24
		/// pair, then tests with constant z1105.
		/// </summary>
		public Flowable matchClause1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131)) != null)
			return matchClause1Args(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like matchClause3Args, but it continues through label 1, so the rest of the arguments
		/// are matched by matchClause1Rest.
		/// </summary>
		public Flowable matchClause1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			return matchClause1First(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through call label 1. Exactly one argument must follow the m24 form.
		/// </summary>
		public Flowable matchClause1Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			return filterClause1(bindClause1Value(exp.car, cframe, env, globals), env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop rules as filterClause4. A result with more than one value goes through
		/// label 0.
		/// </summary>
		public Flowable filterClause1(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			return KStream.theEmptyStream;
			else
			{
				Flowable r = null;
				r = testClause1(env.adjoin((Frame) matchresult), globals);
				if (r == KStream.theEmptyStream)
				r = KStream.theEmptyStream;
				else
				if (r.isSingletonStream())
				if (r != Globals.FALSE)
				r = matchresult;
				else
				r = KStream.theEmptyStream;
				else
				r = r.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] {matchresult}));
				return r;
			}
		}

		/// <summary>
		/// Same argument list as testClause2: the m76 value, and m104 applied to the list holding
		/// z1105.
		/// </summary>
		public Flowable testClause1(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1105).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Adds m76 to the frame built by matchClause1FirstArgs.
		/// </summary>
		public Flowable bindClause1Value(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m76, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same m24 functor check as matchClause3First.
		/// </summary>
		public Flowable matchClause1First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m24)) != null)
			return matchClause1FirstArgs(((Compound)exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same exact-two-argument rule as matchClause3FirstArgs, binding m20 and z121.
		/// </summary>
		public Flowable matchClause1FirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m20, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121, (Flowable) exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation dispatcher used by the GenericInternalFunction objects created in this
		/// class. The label picks which step resumes, state holds the values saved when flatmap was
		/// set up, and arg is one element of the stream being flatmapped.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable r = null;
			switch(label)
			{
				// Labels 0, 2, 3 and 5 belong to the filters for clauses 1, 2, 3 and 4. Each keeps
				// the saved frame for a non-FALSE test value and gives the empty stream for FALSE.
				case 0:
					if (arg != Globals.FALSE)
					r = (Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				// Label 1 resumes clause 1: arg is the frame from matchClause1First, and state
				// holds the remaining arguments, the environment and the globals.
				case 1:
					r = matchClause1Rest((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					if (arg != Globals.FALSE)
					r = (Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				case 3:
					if (arg != Globals.FALSE)
					r = (Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
				// Label 4 resumes clause 3 in the same way, through matchClause3Rest.
				case 4:
					r = matchClause3Rest((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					if (arg != Globals.FALSE)
					r = (Flowable)state[0];
					else
					return KStream.theEmptyStream;
					break;
			}
			// An unknown label leaves r as null.
			return r;
		}
	}
}
