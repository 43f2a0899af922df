/*
 * Matches one expression against six rules in a fixed order and returns the result of the first
 * rule that fits. apply binds the incoming arguments under m8 in an environment built from the
 * captured closure environment, and _Body takes the head of that binding as the expression to
 * match. Rules 1 to 5 each check the functor z131 and then bind the arguments one by one into a
 * Frame. Rules 2 to 4 also test arguments two to four, chaining the steps through flatmap
 * continuations that call dispatches by integer label. The first frame of the first non-empty
 * match is adjoined to the environment, so the rule bodies and tests read the bound arguments
 * through env.lookupVariable.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// Closure whose result is one of four things: the value of a rule body, the value bound to
	/// z11815, Compound.nil, or Globals.FALSE. The instance also passes itself into
	/// GenericInternalFunction objects, so streamed match steps call back into call with a label
	/// and a state array.
	/// </summary>
	public class com_ms_fx_FxStyledPen_FxStyledPen:ClosureAtom
	{
		/// <summary>
		/// The base class keeps this environment, and apply binds arguments into it. Names that no
		/// rule binds, such as z1103 or m1868, must be found through it when the rule bodies and
		/// tests look them up.
		/// </summary>
		public com_ms_fx_FxStyledPen_FxStyledPen(Environment env): base(env){}
		/// <summary>
		/// Entry point: MUtils.mmpat matches args against the m8 pattern, producing an environment
		/// layered on the captured one, and _Body does all the remaining work.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Environment localenv  =  null;
			// _Body depends on m8 being bound in this environment, because its first step is a
			// lookup of that name.
			localenv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8,args,env);
			return _Body(localenv, globals);
		}
		/// <summary>
		/// Tries the rules strictly in order 1 to 6 and commits to the first whose match stream is
		/// not the empty stream; later rules are not tried. Order matters because rules 2, 3 and 4
		/// accept the same shape, exactly four arguments. They differ only in the test on the
		/// fourth argument, so an argument list that passes several of those tests goes to the
		/// lowest-numbered rule.
		/// </summary>
		public Flowable _Body(Environment env, Globals globals)
		{
			// Only the head of the m8 value is matched: for an argument list (e) the expression is
			// e, and later elements of that list reach no rule.
			Sexp expr  =  env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m8).getHead();
			Flowable matchresult  =  null;
			// Every rule receives this same empty frame as its starting point and adds its own
			// bindings while walking the arguments.
			Frame cframe  =  PairFrame.nil;
			// A match result is either KStream.theEmptyStream, meaning no match, or a stream whose
			// head is a Frame of bindings. This class detects failure everywhere by comparing
			// references against the empty stream. The assignment inside the condition keeps
			// matchresult for the adjoin below.
			if ((object)(matchresult = MatchRule1(expr,cframe,env,globals)) != (object)KStream.theEmptyStream)
			{
				// Rule 1 produces a single frame holding its six positional bindings; adjoining it
				// makes those names visible to ApplyRule1.
				env = env.adjoin((Frame)matchresult.getHead());
				return ApplyRule1(env, globals);
			}
			else if ((object)(matchresult = MatchRule2(expr,cframe,env,globals)) != (object)KStream.theEmptyStream)
			{
				// For rules 2 to 4 the match stream may repeat the same frame once for each
				// non-FALSE test result. getHead takes only the first, so ApplyRule2 runs at most
				// once per call.
				env = env.adjoin((Frame)matchresult.getHead());
				return ApplyRule2(env, globals);
			}
			else if ((object)(matchresult = MatchRule3(expr,cframe,env,globals)) != (object)KStream.theEmptyStream)
			{
				// Same commit step for rule 3; the frame carries z121, z125, m26 and z127 from the
				// four arguments.
				env = env.adjoin((Frame)matchresult.getHead());
				return ApplyRule3(env, globals);
			}
			else if ((object)(matchresult = MatchRule4(expr,cframe,env,globals)) != (object)KStream.theEmptyStream)
			{
				// Rule 4 runs the same second- and third-argument tests as rules 2 and 3 and
				// differs from them only in its fourth-argument test.
				env = env.adjoin((Frame)matchresult.getHead());
				return ApplyRule4(env, globals);
			}
			else if ((object)(matchresult = MatchRule5(expr,cframe,env,globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)matchresult.getHead());
				// Rule 5 runs no body. MatchRule5Args binds only z121, z125 and m26, so this
				// lookup of z11815 resolves through the enclosing environment rather than the
				// match frame.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11815);
			}
			else if ((object)(matchresult = MatchRule6(expr,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object)KStream.theEmptyStream)
			{
				// MatchRule6 makes no check and returns the empty starting frame, so this branch
				// is the fallback for expressions rejected by rules 1 to 5: a different functor,
				// the wrong argument count, or a failed test. It yields Compound.nil.
				env = env.adjoin((Frame)matchresult.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Fallback rule: ignores expr, env and globals and returns cframe as its match, which
		/// counts as success with no bindings.
		/// </summary>
		public Flowable MatchRule6(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression returns null when expr does not carry the functor
		/// z131. Otherwise the returned expression is treated as a Compound and its cdr, the
		/// argument list, goes to MatchRule5Args.
		/// </summary>
		public Flowable MatchRule5(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))) != null)
				return MatchRule5Args(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly three arguments and runs no tests. For arguments a b c the frame becomes
		/// z121=a, z125=b, m26=c; two or four arguments give the empty stream. The length check up
		/// front means every car below has an element, and since rules 1 to 4 need six or four
		/// arguments, only this rule can match three.
		/// </summary>
		public Flowable MatchRule5Args(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body for rule 4, run after _Body adjoins the match frame. It reads the arguments bound
		/// as z125, m26 and z127 and works in two statements: the first runs only for its effect,
		/// and the second builds the returned value.
		/// </summary>
		public Flowable ApplyRule4(Environment env, Globals globals)
		{
			// Applies z11865 to the one-element list (m1866) and drives the result to completion
			// with forceAllSolutions. The value is dropped, so this call matters only because it
			// runs before the return expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).forceAllSolutions();
			// Computes m1868(z11869(z11823(m1870()), m2268), m1872(z11873(z125), z11873(m26),
			// z11873(z127))). Here m2268 is a constant from the xxxxx holder, not a variable
			// lookup. Each argument list is built by crossing values with consFunc onto
			// Compound.nil, and every apply receives null as its expression argument.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2268.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Same z131 functor check as rules 1, 2, 3 and 5; only MatchRule4Args sets rule 4 apart.
		/// </summary>
		public Flowable MatchRule4(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))) != null)
				return MatchRule4Args(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to z121 with no test, then binds the second to z125 and filters
		/// it. The rest of the list travels in the continuation state, so each surviving frame
		/// resumes at MatchRule4Rest3 through call label 14. An empty or one-element argument list
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchRule4Args(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first argument is accepted unconditionally; no rule pairs z121 with a test.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The binding must come before the test, because TestRule4Arg2 reads z125 from an
				// environment adjoined with this frame.
				Flowable matchresult = FilterRule4Arg2(BindRule4Arg2(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  14;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				// State layout for label 14: [0] is the argument list after the second element,
				// [1] is env, [2] is globals. call receives each surviving frame as arg, so the
				// frame itself is not stored here.
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumed from call label 14 with a frame that passed the second-argument test. Binds the
		/// third argument to m26, tests it, and continues each surviving frame at MatchRule4Rest4
		/// through label 13; a list that ends after two arguments yields the empty stream.
		/// </summary>
		public Flowable MatchRule4Rest3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable matchresult = FilterRule4Arg3(BindRule4Arg3(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  13;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly one element left, so the whole argument list must have had four. For
		/// arguments a b c d this sees (d) and binds z127=d; for a b c d e it sees (d e) and fails;
		/// for a b c it sees nil and fails.
		/// </summary>
		public Flowable MatchRule4Rest4(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return FilterRule4Arg4(BindRule4Arg4(exp.car,cframe,env,globals),env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// All nine FilterRuleNArgM methods share this logic: a candidate frame becomes a stream of
		/// frames that passed the matching test. An empty input stays empty, and a single test
		/// result keeps the frame unless that result is Globals.FALSE. A multi-valued result is
		/// flatmapped through a label, here 12, so the frame is emitted once for each non-FALSE
		/// result.
		/// </summary>
		public Flowable FilterRule4Arg4(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				// The test sees the candidate's bindings through a frame adjoined to env. The cast
				// to Frame holds because a non-empty result from BindRule4Arg4 is the frame
				// itself.
				result = TestRule4Arg4(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						// The singleton is compared by reference with Globals.FALSE, so it stands
						// for the value itself. Any value other than FALSE counts as a pass.
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						// With several results, call label 12 checks each one separately, and
						// state[0] holds the candidate frame to emit for every result that is not
						// FALSE.
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  12;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to the two-element list (z127, z11973()), where z11973 is called with no
		/// arguments. The second element matches the one in the second- and third-argument tests,
		/// and that is what sets rule 4 apart from rules 2 and 3.
		/// </summary>
		public Flowable TestRule4Arg4(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Adds z127, bound to the fourth argument, to the frame and returns it as the single
		/// candidate that FilterRule4Arg4 expects.
		/// </summary>
		public Flowable BindRule4Arg4(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp));
			return cframe;
		}
		/// <summary>
		/// Third-argument filter for rule 4: runs TestRule4Arg3 and uses label 11 for multi-valued
		/// results.
		/// </summary>
		public Flowable FilterRule4Arg3(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				// A FALSE from this test ends the chain for this frame, so MatchRule4Rest4 is
				// never reached for it.
				result = TestRule4Arg3(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  11;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (m26, z11973()), checking the third argument that BindRule4Arg3 bound;
		/// rules 2 and 3 run this same call.
		/// </summary>
		public Flowable TestRule4Arg3(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Adds m26 for the third argument to a frame that already holds z121 and z125.
		/// </summary>
		public Flowable BindRule4Arg3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp));
			return cframe;
		}
		/// <summary>
		/// Second-argument filter for rule 4, with label 10 for multi-valued results; it is the
		/// first test a four-argument expression meets in this rule.
		/// </summary>
		public Flowable FilterRule4Arg2(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule4Arg2(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  10;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (z125, z11973()), the same call as TestRule2Arg2 and TestRule3Arg2. An
		/// expression that reaches rule 4 meets this call for the third time.
		/// </summary>
		public Flowable TestRule4Arg2(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds z125 to the second argument; the frame already holds z121 from MatchRule4Args.
		/// </summary>
		public Flowable BindRule4Arg2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp));
			return cframe;
		}
		/// <summary>
		/// Body for rule 3. It makes the same calls as ApplyRule2 and ApplyRule4, so those three
		/// rules differ only in which argument lists they accept, not in what they compute.
		/// </summary>
		public Flowable ApplyRule3(Environment env,Globals globals)
		{
			// Runs only for its effect: z11865 is applied to (m1866), forced to completion and
			// dropped before the return expression is evaluated.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).forceAllSolutions();
			// The returned value reads z125, m26 and z127 through z11873, the three arguments that
			// rule 3 tested; z121 plays no part in it.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2268.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Functor check for rule 3; on a mismatch the empty stream is returned and _Body moves on
		/// to rule 4.
		/// </summary>
		public Flowable MatchRule3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))) != null)
				return MatchRule3Args(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 3 argument walk: the first argument goes to z121 and the second to z125 through
		/// FilterRule3Arg2. Continuation label 9 then resumes at MatchRule3Rest3 with the remaining
		/// list; fewer than two arguments fail at once.
		/// </summary>
		public Flowable MatchRule3Args(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable matchresult = FilterRule3Arg2(BindRule3Arg2(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  9;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumed through label 9 for each frame that passed the second-argument test. Binds m26,
		/// filters with TestRule3Arg3 and continues through label 8.
		/// </summary>
		public Flowable MatchRule3Rest3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable matchresult = FilterRule3Arg3(BindRule3Arg3(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  8;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The check that exp.cdr is nil limits rule 3 to exactly four arguments; the single
		/// remaining element is bound to z127 and filtered with TestRule3Arg4.
		/// </summary>
		public Flowable MatchRule3Rest4(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return FilterRule3Arg4(BindRule3Arg4(exp.car,cframe,env,globals),env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Fourth-argument filter for rule 3, with label 7 for multi-valued results. The frames
		/// that pass form the match stream that _Body commits to.
		/// </summary>
		public Flowable FilterRule3Arg4(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule3Arg4(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  7;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (z127, m104(z1121)), where z1121 is a constant from the xxxxx holder
		/// and is m104's only argument. This second element is what sets rule 3 apart: rule 2
		/// passes m1978 to m104, and rule 4 uses z11973().
		/// </summary>
		public Flowable TestRule3Arg4(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.z1121.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds z127 to the fourth argument just before TestRule3Arg4 reads it.
		/// </summary>
		public Flowable BindRule3Arg4(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp));
			return cframe;
		}
		/// <summary>
		/// Third-argument filter for rule 3, with label 6; the frame that reaches it already holds
		/// z121, z125 and m26.
		/// </summary>
		public Flowable FilterRule3Arg3(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule3Arg3(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  6;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Same call as TestRule2Arg3 and TestRule4Arg3: z1103 applied to (m26, z11973()).
		/// </summary>
		public Flowable TestRule3Arg3(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Adds m26, bound to the third argument, to the frame that survived the second-argument
		/// filter.
		/// </summary>
		public Flowable BindRule3Arg3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp));
			return cframe;
		}
		/// <summary>
		/// Second-argument filter for rule 3, with label 5; a FALSE here ends rule 3 for the
		/// expression before the third argument is examined.
		/// </summary>
		public Flowable FilterRule3Arg2(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule3Arg2(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  5;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (z125, z11973()), reading the second argument that BindRule3Arg2 bound.
		/// </summary>
		public Flowable TestRule3Arg2(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds z125 so that the filter, after adjoining this frame to env, can run the test on
		/// it.
		/// </summary>
		public Flowable BindRule3Arg2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp));
			return cframe;
		}
		/// <summary>
		/// Body for rule 2: the same computation as ApplyRule3 and ApplyRule4, run with the first
		/// frame that passed all three of rule 2's tests.
		/// </summary>
		public Flowable ApplyRule2(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).forceAllSolutions();
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2268.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Every pattern rule shares this z131 check, so an expression with any other functor fails
		/// rules 1 to 5 and reaches the fallback.
		/// </summary>
		public Flowable MatchRule2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))) != null)
				return MatchRule2Args(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 argument walk, continuing through label 4. For arguments a b c d it binds z121=a
		/// and z125=b, filters b, and passes (c d) on to MatchRule2Rest3.
		/// </summary>
		public Flowable MatchRule2Args(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable matchresult = FilterRule2Arg2(BindRule2Arg2(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  4;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumed through label 4: binds m26 to the third argument, filters with TestRule2Arg3 and
		/// hands the remaining list on to label 3.
		/// </summary>
		public Flowable MatchRule2Rest3(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Flowable matchresult = FilterRule2Arg3(BindRule2Arg3(exp.car,cframe,env,globals),env,globals);
				com_ms_fx_FxStyledPen_FxStyledPen _t  =  this;
				int ord  =  3;
				object[] data  =  new object[3];
				data[0] = exp.cdr;
				data[1] = env;
				data[2] = globals;
				return matchresult.flatmap(new GenericInternalFunction(_t,ord,data));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Final rule 2 step: only a single remaining element is accepted, and it is bound to z127
		/// before FilterRule2Arg4 runs.
		/// </summary>
		public Flowable MatchRule2Rest4(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					return FilterRule2Arg4(BindRule2Arg4(exp.car,cframe,env,globals),env,globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Fourth-argument filter for rule 2, with label 2. Rule 2 is tried before rules 3 and 4,
		/// so any four-argument expression that passes here is handled by ApplyRule2.
		/// </summary>
		public Flowable FilterRule2Arg4(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule2Arg4(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  2;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (z127, m104(m1978)), with m1978 taken from the xxxxx holder;
		/// TestRule3Arg4 passes z1121 to m104 instead.
		/// </summary>
		public Flowable TestRule2Arg4(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m104).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m1978.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Binds z127 to the fourth argument for TestRule2Arg4.
		/// </summary>
		public Flowable BindRule2Arg4(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp));
			return cframe;
		}
		/// <summary>
		/// Third-argument filter for rule 2, with label 1 for multi-valued results.
		/// </summary>
		public Flowable FilterRule2Arg3(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule2Arg3(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  1;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (m26, z11973()), the third-argument test shared by rules 2 to 4.
		/// </summary>
		public Flowable TestRule2Arg3(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		public Flowable BindRule2Arg3(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp));
			return cframe;
		}
		/// <summary>
		/// Second-argument filter for rule 2, with label 0. It is the first test any expression
		/// meets, because rule 1 has none and rule 2 is tried next.
		/// </summary>
		public Flowable FilterRule2Arg2(Flowable matchresult,Environment env,Globals globals)
		{
			if ((object)matchresult == (object)KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result;
				result = TestRule2Arg2(env.adjoin((Frame)matchresult),globals);
				if ((object)result == (object)KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else
					if (result.isSingletonStream())
					{
						if ((object)result != (object)Globals.FALSE)
							result = matchresult;
						else
							result = KStream.theEmptyStream;
					}
					else
					{
						Flowable _t  =  result;
						com_ms_fx_FxStyledPen_FxStyledPen _t1  =  this;
						int ord  =  0;
						object[] data  =  new object[1];
						data[0] = matchresult;
						result = _t.flatmap(new GenericInternalFunction(_t1,ord,data));
					}
				return result;
			}
		}
		/// <summary>
		/// Applies z1103 to (z125, z11973()); z11973 takes no arguments and is called again on
		/// every test.
		/// </summary>
		public Flowable TestRule2Arg2(Environment env,Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z1103).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11973).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		public Flowable BindRule2Arg2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp));
			return cframe;
		}
		/// <summary>
		/// Body for the six-argument rule. It has the same shape as the other bodies, but m1872
		/// receives five z11873 results instead of three.
		/// </summary>
		public Flowable ApplyRule1(Environment env,Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11865).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1866).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).forceAllSolutions();
			// Computes m1868(z11869(z11823(m1870()), m2268), m1872(z11873(z125), z11873(m26),
			// z11873(z127), z11873(m28), z11873(z11847))); z121 is the only one of the six bound
			// names left out.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1868).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11869).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11823).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1870).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx.m2268.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m1872).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11873).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);
		}
		/// <summary>
		/// Rule 1 is tried first and has no tests, so any six-argument expression with functor z131
		/// matches here; no other pattern rule accepts six arguments.
		/// </summary>
		public Flowable MatchRule1(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z131))) != null)
				return MatchRule1Args(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds exactly six arguments by position, with no tests. For arguments a b c d e g it
		/// gives z121=a, z125=b, m26=c, z127=d, m28=e, z11847=g; any other length returns the empty
		/// stream.
		/// </summary>
		public Flowable MatchRule1Args(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp.Length() == 6)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z121,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z125,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m26,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z127,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.m28,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx.z11847,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher for every flatmap above. label picks the step, state is the
		/// array stored when the GenericInternalFunction was made, and arg is one element of the
		/// stream being flatmapped. Labels 0–2, 5–7 and 10–12 check single test results; 3, 4, 8,
		/// 9, 13 and 14 resume argument matching with arg as the frame. A label not listed leaves
		/// result null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable result  =  null;
			switch (label)
			{
			// Filter check for rule 2's second argument: arg is one test result. Any value other
			// than Globals.FALSE lets the stored candidate frame through; FALSE drops it by
			// returning the empty stream.
			case 0:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			// Label 1 is rule 2's third-argument check and label 2 its fourth, with the same
			// pass/drop logic.
			case 1:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 2:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			// Rule 2 resumes at its fourth argument: state[0] is the list left after the third
			// argument, and arg is a frame that passed TestRule2Arg3.
			case 3:
				result = MatchRule2Rest4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Rule 2 resumes at its third argument with a frame that passed TestRule2Arg2;
			// state[1] and state[2] restore the env and globals captured in MatchRule2Args.
			case 4:
				result = MatchRule2Rest3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Labels 5, 6 and 7 do the same for rule 3's second-, third- and fourth-argument
			// filters.
			case 5:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 6:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 7:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			// Rule 3's fourth-argument step, fed by frames from MatchRule3Rest3.
			case 8:
				result = MatchRule3Rest4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Rule 3's third-argument step, fed by frames from MatchRule3Args.
			case 9:
				result = MatchRule3Rest3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Labels 10 to 12 are the result checks for rule 4's second-, third- and
			// fourth-argument filters.
			case 10:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 11:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			case 12:
				if ((object)arg != (object)Globals.FALSE)
					result = (Flowable)state[0];
				else
					return KStream.theEmptyStream;
				break;
			// Rule 4's fourth-argument step; labels 13 and 14 mirror labels 3 and 4 and labels 8
			// and 9.
			case 13:
				result = MatchRule4Rest4((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 14:
				result = MatchRule4Rest3((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			}
			// Filter labels return the stored frame as the stream to flatten, and matching labels
			// return whatever the next step produced, which may be the empty stream.
			return result;
		}
	}
}
