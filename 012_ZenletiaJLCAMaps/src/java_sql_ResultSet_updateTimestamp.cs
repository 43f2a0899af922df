/*
 * Rewrites an incoming expression by trying four pattern rules in a fixed order and returning the
 * answer of the first rule that matches. apply matches the call's arguments against the pattern
 * held in m77392, and Evaluate takes the head of that binding and hands it to MatchRule1 through
 * MatchRule4 in turn. Each rule walks the expression's argument list with Match, Bind, Filter and
 * Test steps that build frames of variable bindings, passed along as streams. Each Test calls the
 * environment's z177587 function, and a frame whose test yields Globals.FALSE is dropped. Steps
 * are chained with GenericInternalFunction objects that route back into call by an integer label,
 * so each label must stay paired with the step that creates it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// A closure atom whose four rules differ in three ways. Rules 1 and 3 require functor z177419,
	/// and rules 2 and 4 require z177423. They also differ in argument shape and in the value the
	/// non-final argument is compared with. Rules 1 and 3 answer with the variable m77420, and
	/// rules 2 and 4 answer with a call to m77424.
	/// </summary>
	public class java_sql_ResultSet_updateTimestamp : ClosureAtom
	{
		/// <summary>
		/// The base keeps env, and apply later uses it as the scope in which the call's arguments
		/// are matched.
		/// </summary>
		public java_sql_ResultSet_updateTimestamp(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Matches the argument list against the pattern held in m77392 within the closure's
		/// environment, then evaluates the rules in the environment that the match produced.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = null;
			matchEnv = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392, args, env);
			return Evaluate(matchEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// The matched argument is read back from the binding of m77392, and only the head of
			// that value is handed to the rules.
			Sexp expr = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77392).getHead();
			Flowable result = null;
			// Each rule starts from the empty frame, so bindings made by a rule that fails are not
			// seen by the next one.
			Frame frame = PairFrame.nil;
			// Example trace for (z177423 a b): rule 1 fails on the functor, then rule 2 binds a to
			// z177679 and tests z177587(a, m77604()). If that passes, it binds b to m77694 and
			// tests z177587(b, m77588(m80288)). If both tests pass, the answer is m77424 called
			// with no arguments.
			if((result = MatchRule1(expr, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of a successful rule is adjoined; any later frames in its
				// stream are not used.
				env = env.adjoin((Frame)result.getHead());
				// m77420 is not among the names the rule binds, so its value comes from the
				// enclosing environment rather than from the match.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
			}
			else
			{
				if((result = MatchRule2(expr, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame)result.getHead());
					// Calls the function bound to m77424 with an empty argument list and returns
					// whatever stream it produces.
					return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
				}
				else
				{
					if((result = MatchRule3(expr, frame, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame)result.getHead());
						return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77420);
					}
					else
					{
						if((result = MatchRule4(expr, frame, env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin((Frame)result.getHead());
							return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77424).apply(Compound.nil, null, globals);
						}
						else
						{
							// Reached only after all four rules return the empty stream; the
							// default frame is adjoined and the answer is Compound.nil.
							if((result = MatchDefault(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin((Frame)result.getHead());
								return Compound.nil;
							}
							else
							{
								return Globals.FALSE;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks neither at expr nor at env; it hands back the frame it was given.
		/// </summary>
		public Flowable MatchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the expression's functor is z177423; a null from
		/// wfeFunctorCheckExpression gives the empty stream. The arguments after the functor, taken
		/// from cdr, go to MatchRule4First.
		/// </summary>
		public Flowable MatchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
			{
				return MatchRule4First(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule4First(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Binds the first argument to z177679 and filters that frame. Each surviving frame
				// goes through label 13 of call, which continues with MatchRule4Last on the
				// remaining arguments.
				return FilterRule4First(BindRule4First(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may remain here, so rule 4 accepts only two arguments. For (f a b
		/// c) this step sees (b c), whose cdr is not nil, and the rule fails.
		/// </summary>
		public Flowable MatchRule4Last(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterRule4Last(BindRule4Last(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Keeps or drops a candidate frame by the outcome of TestRule4Last. An empty test stream
		/// rejects the frame, and a single value other than Globals.FALSE keeps it.
		/// </summary>
		public Flowable FilterRule4Last(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				// The test runs in the environment extended with the candidate frame, so the names
				// it looks up see the value just bound.
				stream = TestRule4Last(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						// A single result is itself the value, which is why the stream object is
						// compared with Globals.FALSE directly.
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						// When the test yields several values, label 12 of call returns
						// matchresult once for each value that is not FALSE. A frame can therefore
						// appear more than once in the output, and it vanishes only when every
						// value is FALSE.
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 12, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		/// <summary>
		/// Calls the function bound to z177587 with two arguments. The first is the value bound to
		/// m77694, and the second is m77588 applied to the one-element list holding the constant
		/// xxxxx.m80288. Each cross with consFunc conses one part onto the list built after it.
		/// </summary>
		public Flowable TestRule4Last(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m80288).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds the last argument to m77694 without inspecting it, and returns the frame as a
		/// one-frame result that the filter can test.
		/// </summary>
		public Flowable BindRule4Last(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}

		/// <summary>
		/// Follows the same accept-or-reject logic as FilterRule4Last, with label 11 handling a
		/// test that yields several values.
		/// </summary>
		public Flowable FilterRule4First(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule4First(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 11, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		/// <summary>
		/// Shaped like TestRule4Last, but compares the value of z177679 with m77588 applied to the
		/// constant xxxxx.m880.
		/// </summary>
		public Flowable TestRule4First(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule4First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
			return cframe;
		}

		/// <summary>
		/// Requires functor z177419, the same as rule 1, so it only runs when rule 1 has produced
		/// no frame for the expression.
		/// </summary>
		public Flowable MatchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
			{
				return MatchRule3Args(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A three-step chain: the first argument must match the pair pattern, label 10 moves on to
		/// the second argument, and label 9 moves on to the last. Rule 3 therefore accepts exactly
		/// three arguments.
		/// </summary>
		public Flowable MatchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchRule3Pair(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs on each frame that survived the pair match, so the pair's bindings are kept
		/// alongside z177679.
		/// </summary>
		public Flowable MatchRule3Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return FilterRule3Second(BindRule3Second(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// As in rule 4, exactly one argument may remain here.
		/// </summary>
		public Flowable MatchRule3Last(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterRule3Last(BindRule3Last(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same filter logic as FilterRule4Last, with label 8 for a test that yields
		/// several values.
		/// </summary>
		public Flowable FilterRule3Last(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule3Last(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		public Flowable TestRule3Last(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m80288).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule3Last(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}

		/// <summary>
		/// Uses the same filter logic, with label 7 for a test that yields several values.
		/// </summary>
		public Flowable FilterRule3Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule3Second(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 7, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		/// <summary>
		/// Matches rule 4's first-argument test: the value of z177679 against m77588 applied to
		/// xxxxx.m880.
		/// </summary>
		public Flowable TestRule3Second(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m880).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule3Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
			return cframe;
		}

		/// <summary>
		/// The first argument must itself be a compound with functor m77416, and its own arguments
		/// go to BindRule3Pair.
		/// </summary>
		public Flowable MatchRule3Pair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
			{
				return BindRule3Pair(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRule3Pair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly two inner arguments, binding the first to m77412 and the second to
			// z177413. With one or three inner arguments the pair fails and the whole rule yields
			// the empty stream. Neither value is tested.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same functor z177423 and two-argument shape as rule 4, and differs only in the
		/// first-argument test.
		/// </summary>
		public Flowable MatchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177423)) != null)
			{
				return MatchRule2First(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule2First(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 6 continues with MatchRule2Last for each frame the first-argument filter
				// keeps.
				return FilterRule2First(BindRule2First(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule2Last(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterRule2Last(BindRule2Last(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same filter logic, with label 5 for a test that yields several values.
		/// </summary>
		public Flowable FilterRule2Last(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule2Last(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		public Flowable TestRule2Last(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m80288).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule2Last(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}

		/// <summary>
		/// Uses the same filter logic, with label 4 for a test that yields several values.
		/// </summary>
		public Flowable FilterRule2First(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule2First(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 4, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		public Flowable TestRule2First(Environment env, Globals globals)
		{
			// Unlike rule 4, the comparison value comes from calling m77604 with no arguments, so
			// it is evaluated again for each candidate frame.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule2First(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
			return cframe;
		}

		/// <summary>
		/// Tried first. It needs functor z177419 and three arguments, the first of which must be a
		/// two-argument m77416 compound.
		/// </summary>
		public Flowable MatchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177419)) != null)
			{
				return MatchRule1Args(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 3 carries each frame from the pair match into MatchRule1Second, together
				// with the arguments that remain.
				return MatchRule1Pair(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule1Second(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// Label 2 carries each frame kept by the second-argument filter into
				// MatchRule1Last.
				return FilterRule1Second(BindRule1Second(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchRule1Last(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument may remain here, so a fourth argument makes rule 1 fail and
			// lets rule 2 or rule 3 be tried.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return FilterRule1Last(BindRule1Last(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same filter logic, with label 1 for a test that yields several values.
		/// </summary>
		public Flowable FilterRule1Last(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule1Last(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		public Flowable TestRule1Last(Environment env, Globals globals)
		{
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77588).apply(((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxxx.m80288).cross((InternalFunction)Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule1Last(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77694, exp));
			return cframe;
		}

		/// <summary>
		/// Uses the same filter logic, with label 0 for a test that yields several values.
		/// </summary>
		public Flowable FilterRule1Second(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable stream = null;
				stream = TestRule1Second(env.adjoin((Frame)matchresult), globals);
				if(stream == KStream.theEmptyStream)
				{
					stream = KStream.theEmptyStream;
				}
				else
				{
					if(stream.isSingletonStream())
					{
						if(stream != Globals.FALSE)
						{
							stream = matchresult;
						}
						else
						{
							stream = KStream.theEmptyStream;
						}
					}
					else
					{
						stream = stream.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { matchresult }));
					}
				}
				return stream;
			}
		}

		public Flowable TestRule1Second(Environment env, Globals globals)
		{
			// Matches rule 2's first-argument test: the value of z177679 against the result of
			// m77604().
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177587).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679).cross((InternalFunction)Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77604).apply(Compound.nil, null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindRule1Second(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177679, exp));
			return cframe;
		}

		public Flowable MatchRule1Pair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77416)) != null)
			{
				return BindRule1Pair(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRule1Pair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same pair check as BindRule3Pair: two inner arguments are bound to m77412 and
			// z177413, and any other count fails the rule.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.m77412, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_trm01_nmtq.xxxx.z177413, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		
		/// <summary>
		/// Dispatches every GenericInternalFunction created above, where label picks the step,
		/// state holds what the creator packed, and arg is the current stream element. Filter
		/// labels 0, 1, 4, 5, 7, 8, 11 and 12 receive a test value as arg and the candidate frame
		/// in state[0]. Chaining labels 2, 3, 6, 9, 10 and 13 receive a frame as arg, with the
		/// remaining arguments, the environment and the globals in state, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				// In a filter case, a value other than FALSE yields the saved frame, while FALSE
				// yields the empty stream so that flatmap adds nothing.
				case 0:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				// In a chaining case, the frame built so far becomes cframe for the next step, so
				// bindings accumulate along the rule.
				case 2:
					result = MatchRule1Last((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = MatchRule1Second((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 6:
					result = MatchRule2Last((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 8:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 9:
					result = MatchRule3Last((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = MatchRule3Second((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 12:
					if(arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 13:
					result = MatchRule4Last((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			// A label outside 0 to 13 matches no case and returns null.
			return result;
		}

	}

}
