/*
 * Pattern-match clauses for a rule engine. Each matcher checks that an expression has an expected
 * functor, walks its argument list and binds elements into a Frame. It returns that frame as the
 * match result, or KStream.theEmptyStream on failure. Filter methods then evaluate a test in the
 * environment adjoined with that frame, and keep or drop the match. Each test looks up the
 * function bound to m66744 and applies it to a two-element list built with cross and
 * Compound.consFunc. Later list elements and multi-valued tests are handed to numbered
 * GenericInternalFunction continuations on this object, so one match can feed further stream work.
 */
namespace Zenletia.JLCA.Maps
{
	
	using Flowable = Kablok.Runtime.evaluator.streams.Flowable;
	using Sexp = Kablok.Runtime.parser.sexpressions.Sexp;
	using DelayedCallInterface = Kablok.Runtime.utils.DelayedCallInterface;
	using Compound = Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Kablok.Runtime.matcher.WfeHelper;
	using KStream = Kablok.Runtime.evaluator.streams.KStream;
	using Environment = Kablok.Runtime.evaluator.environments.Environment;
	using GenericInternalFunction = Kablok.Runtime.utils.GenericInternalFunction;
	using Frame = Kablok.Runtime.evaluator.environments.Frame;
	using Globals = Kablok.Runtime.evaluator.Globals;
	using Binding = Kablok.Runtime.evaluator.environments.Binding;
	
	
	
	using ClosureAtom = Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	
	public partial class com_ms_dxmedia_Preferences_set:ClosureAtom
	{
		/// <summary>
		/// Builds the list (value of z167125, result of calling z167177 with no arguments) by
		/// consing each element onto Compound.nil, then applies the m66744 function to it. The
		/// result is a stream, so it can hold zero, one or several values. The body is the same as
		/// m70810.
		/// </summary>
		public Flowable z170821(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound) Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Extends the frame with z167125 bound to the whole expression. No shape check is made, so
		/// this step cannot reject the expression; the extended frame itself is the match result.
		/// </summary>
		public Flowable m70822(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Guard that keeps a match only when the test z170817 holds under the match's bindings.
		/// </summary>
		public Flowable m70820(Flowable matchresult, Environment env, Globals globals)
		{
			// An earlier failure passes straight through, so the test is not evaluated without
			// bindings.
			if (((object) matchresult) == KStream.theEmptyStream)
				return KStream.theEmptyStream;    
			else
			{
				Flowable ifTestResult = null;
				
				
					// A non-empty match result is a Frame here; adjoin layers it onto env so the
					// test can read the names the matcher bound.
					ifTestResult = this.z170817(env.adjoin((Frame) (object) matchresult), globals);
					// The outcome depends on the shape of the test stream. An empty stream drops
					// the match. A single value keeps matchresult unless it is the very object
					// Globals.FALSE, since this is a reference comparison. Any other stream is
					// handled per value below.
					if (((object) ifTestResult) == KStream.theEmptyStream)
						ifTestResult = KStream.theEmptyStream;
					else if (ifTestResult.isSingletonStream())
					if (((object) ifTestResult) != (object) Globals.FALSE)
						ifTestResult = matchresult;
					else
						ifTestResult = KStream.theEmptyStream;
					else
					{
						// For a multi-valued test, each value goes to continuation 11 with the
						// original match captured, so the decision is made per test value by that
						// continuation.
						ifTestResult = ifTestResult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[]{matchresult}));
					}
				return ifTestResult;
				
			}
		}
		/// <summary>
		/// Test used by m70820, with the same body as m70806. It applies the m66744 function to
		/// (value of m67124, result of applying z166745 to the one-element list holding constant
		/// z12455).
		/// </summary>
		public Flowable z170817(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds m67124 to the expression without any check, like z170807.
		/// </summary>
		public Flowable m70818(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Entry matcher for expressions whose functor is m66754. wfeFunctorCheckExpression returns
		/// null when the functor differs, which maps to the empty stream; otherwise the argument
		/// list (the cdr) is matched by m70814.
		/// </summary>
		public Flowable z170815(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754))) != null))
				return this.m70814(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first argument with m70804 and hands the rest, with env and globals, to
		/// continuation 10 for each resulting frame. An empty argument list fails, so at least one
		/// argument is required.
		/// </summary>
		public Flowable m70814(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) != (object) Compound.nil)
			{
				return this.m70804(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Per-element step: binds the element to m67124 and keeps it only if the m70806 test
		/// passes. It then continues with the remaining elements through continuation 9. Reaching
		/// Compound.nil here yields no match.
		/// </summary>
		public Flowable m70802(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) != (object) Compound.nil)
			{
				return this.z170809(this.z170807(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a one-element list. For example, (x) binds z167125 to x and is filtered by
		/// z170813, while both () and (x y) give the empty stream.
		/// </summary>
		public Flowable z170805(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) != (object) Compound.nil && ((object) exp.cdr) == (object) Compound.nil)
				return this.z170813(this.z170811(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same keep-or-drop guard as m70820, with m70810 as the test and continuation 8 for
		/// multi-valued results.
		/// </summary>
		public Flowable z170813(Flowable matchresult, Environment env, Globals globals)
		{
			if (((object) matchresult) == KStream.theEmptyStream)
				return KStream.theEmptyStream;    
			else
			{
				Flowable ifTestResult = null;
				
				
					ifTestResult = this.m70810(env.adjoin((Frame) (object) matchresult), globals);
					if (((object) ifTestResult) == KStream.theEmptyStream)
						ifTestResult = KStream.theEmptyStream;
					else if (ifTestResult.isSingletonStream())
					if (((object) ifTestResult) != (object) Globals.FALSE)
						ifTestResult = matchresult;
					else
						ifTestResult = KStream.theEmptyStream;
					else
					{
						ifTestResult = ifTestResult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 8, new object[]{matchresult}));
					}
				return ifTestResult;
				
			}
		}
		/// <summary>
		/// Applies the m66744 function to (value of z167125, result of z167177 called with an empty
		/// argument list).
		/// </summary>
		public Flowable m70810(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply((Compound) Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds z167125 to the element, giving z170813 a frame to test.
		/// </summary>
		public Flowable z170811(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Same guard again, with m70806 as the test and continuation 7.
		/// </summary>
		public Flowable z170809(Flowable matchresult, Environment env, Globals globals)
		{
			if (((object) matchresult) == KStream.theEmptyStream)
				return KStream.theEmptyStream;    
			else
			{
				Flowable ifTestResult = null;
				
				
					ifTestResult = this.m70806(env.adjoin((Frame) (object) matchresult), globals);
					if (((object) ifTestResult) == KStream.theEmptyStream)
						ifTestResult = KStream.theEmptyStream;
					else if (ifTestResult.isSingletonStream())
					if (((object) ifTestResult) != (object) Globals.FALSE)
						ifTestResult = matchresult;
					else
						ifTestResult = KStream.theEmptyStream;
					else
					{
						ifTestResult = ifTestResult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 7, new object[]{matchresult}));
					}
				return ifTestResult;
				
			}
		}
		/// <summary>
		/// Applies m66744 to (value of m67124, z166745 applied to (z12455)). It is evaluated for
		/// each element reached through m70802.
		/// </summary>
		public Flowable m70806(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z12455).cross(Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds m67124 to the element so that the following test can read it.
		/// </summary>
		public Flowable z170807(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Matches a term whose functor is m66778 and hands its arguments to z170803. A functor
		/// mismatch yields the empty stream.
		/// </summary>
		public Flowable m70804(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778))) != null))
				return this.z170803(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments. For (a b) the frame gains z166775 = a and z166751 = b;
		/// (a) or (a b c) fails with the empty stream. The result is a single frame, not a stream
		/// of alternatives.
		/// </summary>
		public Flowable z170803(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Matcher for functor z166783; its arguments go to m70800, and a mismatch yields the empty
		/// stream.
		/// </summary>
		public Flowable z170801(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object) (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783))) != null))
				return this.m70800(((Compound) (object) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the first argument to z170793 and feeds that result to z170795. It then continues
		/// with the remaining arguments through continuation 6. An empty list yields no match.
		/// </summary>
		public Flowable m70800(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) != (object) Compound.nil)
			{
				return this.z170795(this.z170793(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Single-element case: (x) binds z167125 to x and filters with z170799; any other length
		/// fails.
		/// </summary>
		public Flowable z170791(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) != (object) Compound.nil && ((object) exp.cdr) == (object) Compound.nil)
				return this.z170799(this.z170797(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Guard with m70796 as the test and continuation 5 for multi-valued results.
		/// </summary>
		public Flowable z170799(Flowable matchresult, Environment env, Globals globals)
		{
			if (((object) matchresult) == KStream.theEmptyStream)
				return KStream.theEmptyStream;    
			else
			{
				Flowable ifTestResult = null;
				
				
					ifTestResult = this.m70796(env.adjoin((Frame) (object) matchresult), globals);
					if (((object) ifTestResult) == KStream.theEmptyStream)
						ifTestResult = KStream.theEmptyStream;
					else if (ifTestResult.isSingletonStream())
					if (((object) ifTestResult) != (object) Globals.FALSE)
						ifTestResult = matchresult;
					else
						ifTestResult = KStream.theEmptyStream;
					else
					{
						ifTestResult = ifTestResult.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 5, new object[]{matchresult}));
					}
				return ifTestResult;
				
			}
		}
		/// <summary>
		/// Like m70810, but the second list element comes from z170783 called with no arguments.
		/// </summary>
		public Flowable m70796(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z170783).apply((Compound) Compound.nil, (Flowable) null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds z167125 to the element for the test in z170799.
		/// </summary>
		public Flowable z170797(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, (Flowable) exp));
			return cframe;
		}
	}
}
