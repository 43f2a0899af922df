/*
 * Evaluates a call by pattern-matching its bound argument against five rules, tried in order, and
 * returns the result of the first rule that matches. apply binds the incoming arguments into the
 * closure environment under xxxx.z166705, and evaluate takes the head of that binding as the term
 * to match. Each matcher walks the term's functor and arguments, adds bindings to a Frame, and
 * filters frames through test calls. A test may yield several results, so the rest of a match is
 * packed as a label plus a state array and resumed through call when a stream is flatmapped. Only
 * the first frame of a successful match is adjoined to the environment before the rule's result is
 * built.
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
	using Zenletia.Kablok.Runtime.utils;
	
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq;
	
	public class com_ms_dxmedia_Statics_distanceSquared : ClosureAtom
	{
		
		/// <summary>
		/// The environment given here is kept by the base closure and is the one apply binds
		/// arguments into.
		/// </summary>
		public com_ms_dxmedia_Statics_distanceSquared(Environment env):base(env)
		{
		}

		/// <summary>
		/// exp is not used; everything comes from args and the closure environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment boundEnv = null;
			// MUtils.mmpat matches args against the pattern xxxx.z166705 in the closure
			// environment, giving a new environment in which that variable holds the argument
			// value that evaluate reads.
			boundEnv = MUtils.mmpat(xxxx.z166705, args, env);
			return evaluate(boundEnv, globals);
		}

		/// <summary>
		/// Rules are tried strictly from 1 to 5, so an earlier rule wins whenever several would
		/// match. Reordering the blocks changes which result is returned.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched; anything after it is ignored.
			Sexp def = env.lookupVariable(xxxx.z166705).getHead();
			Flowable match = null;
			// Every rule starts from an empty frame, so bindings from a failed rule never leak
			// into the next one.
			Frame emptyFrame = PairFrame.nil;
			// A matcher returns either KStream.theEmptyStream or a stream of frames. Only its
			// first frame is used; other solutions are dropped.
			if ((match = matchRule1(def, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes m67124, z167125 and z166775 visible to rewriteRule1
				// through env.lookupVariable.
				env = env.adjoin((Frame)match.getHead());
				return rewriteRule1(env, globals);
			}
			// Rule 2 is reached only when rule 1 failed, either because the functor differs or
			// because a test rejected a binding.
			if ((match = matchRule2(def, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				// Rule 2 ignores the matched bindings and returns what the function bound to
				// xxxx.m66784 gives when called with an empty argument list.
				return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null, globals);
			}
			// Rule 3 matches the same shape as rule 1 but tests with xxxxx.m71362 instead of
			// xxxxx.m71306.
			if ((match = matchRule3(def, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return rewriteRule3(env, globals);
			}
			// Rule 4 matches the same shape as rule 2 but tests with xxxxx.m71362. On success it
			// gives the same result as rule 2.
			if ((match = matchRule4(def, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(xxxx.m66784).apply(Compound.nil, null, globals);
			}
			// matchRule5 hands back the empty frame it receives, so this rule succeeds unless that
			// frame is itself the empty stream, and its result is Compound.nil.
			if ((match = matchRule5(def, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			// Reached only when no rule gave a non-empty match.
			return Globals.FALSE;
		}

		/// <summary>
		/// A catch-all rule with no functor check and no bindings.
		/// </summary>
		public Flowable matchRule5(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Rule 4 needs a term whose functor is xxxx.z166783. wfeFunctorCheckExpression returns
		/// null when the check fails; otherwise the result is treated as a Compound whose cdr is
		/// the argument list.
		/// </summary>
		public Flowable matchRule4(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.z166783)) != null)
				return matchRule4Left(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to m67124, filters it through checkRule4Left, then, for each
		/// surviving frame, continues with the remaining arguments through label 13 in call, which
		/// runs matchRule4Right.
		/// </summary>
		public Flowable matchRule4Left(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// If the first argument's test fails, the continuation below runs over an empty
				// stream.
				Flowable __result1=checkRule4Left(bindRule4Left(exp.car,cframe,env,globals),env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 13;
				// The rest of the list, the environment and the globals are captured so that call
				// can resume matching after each frame that passes the test.
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument left. For a term with three arguments, the cdr is not nil
		/// and the match fails, so rule 4 only accepts exactly two arguments.
		/// </summary>
		public Flowable matchRule4Right(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Both parts of the condition matter: without the cdr check, extra trailing arguments
			// would be silently ignored.
			if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return checkRule4Right(bindRule4Right(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters one candidate frame. Examples: an empty test stream gives no match; a single
		/// non-FALSE value keeps the frame; a single FALSE drops it; several values keep the frame
		/// once for each non-FALSE value, through label 12.
		/// </summary>
		public Flowable checkRule4Right(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			// The test runs in the environment extended with the candidate frame, so it can look
			// up the just-bound z167125.
			temp=testRule4Right(env.adjoin((Frame)matchresult),globals);
			// The empty stream is compared by identity before the singleton check, so an empty
			// result is never treated as a value.
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				// With several results, each one is checked separately in call, so the frame may
				// come out more than once.
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 12;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Applies the function bound to xxxx.m66744 to a two-element list: the bound right-hand
		/// value and the result of applying z166745 to the single constant xxxxx.m71362. The Left
		/// variant differs only in testing m67124.
		/// </summary>
		public Flowable testRule4Right(Environment __env, Globals __globals)
		{
			// Arguments are built with cross and Compound.consFunc, ending in Compound.nil, which
			// gives a proper list.
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		/// <summary>
		/// addBinding returns the extended frame; the caller's frame is not updated in place
		/// through this variable.
		/// </summary>
		public Flowable bindRule4Right(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125,exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as checkRule4Right, applied to the first argument bound to m67124, with
		/// label 11 for the several-results case.
		/// </summary>
		public Flowable checkRule4Left(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule4Left(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 11;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Identical to testRule4Right except that the first list element is m67124, the left
		/// argument.
		/// </summary>
		public Flowable testRule4Left(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		/// <summary>
		/// The binding name m67124 is the one testRule4Left and the rewrite bodies look up, so
		/// these names must stay in step.
		/// </summary>
		public Flowable bindRule4Left(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124,exp));
			return cframe;
		}
		/// <summary>
		/// Builds rule 3's result from the adjoined environment. It needs m67124, z167125 and
		/// z166775 from the match, plus z166817 and the called functions, which come from the wider
		/// environment.
		/// </summary>
		public Flowable rewriteRule3(Environment env, Globals globals)
		{
			// Called for its effects: forceAllSolutions makes the whole result stream evaluate
			// now, before the return value is built, and the stream itself is discarded.
			env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Also run eagerly and discarded. It uses z166775, the first argument of the nested
			// m66778 term bound by bindRule3Target.
			env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Result is m66766 applied to two arguments. The first is z166731 applied three times,
			// starting from m66732 applied to z166821's no-argument result, adding m66822, z166823
			// and m72376 in turn. The second is m66768 applied to z166795 of m67124 and z166795 of
			// z167125. It differs from rewriteRule1 only in m72376.
			return env.lookupVariable(xxxx.m66766).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m72376).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m66768).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rules 1 and 3 both require the functor xxxx.m66754; they are told apart only by their
		/// test constants.
		/// </summary>
		public Flowable matchRule3(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m66754)) != null)
				return matchRule3Args(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument goes through matchRule3Target. For each resulting frame, label 10 in
		/// call continues with the remaining arguments through matchRule3Left. An empty argument
		/// list fails at once.
		/// </summary>
		public Flowable matchRule3Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil)
			{
				// This step has no test; matchRule3Target fails only on the wrong functor or the
				// wrong arity.
				Flowable __result1=matchRule3Target(exp.car,cframe,env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 10;
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds and tests the second argument of the outer term, then continues with the rest
		/// through label 9, which runs matchRule3Right.
		/// </summary>
		public Flowable matchRule3Left(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil)
			{
				Flowable __result1=checkRule3Left(bindRule3Left(exp.car,cframe,env,globals),env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 9;
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The third argument must be the last one, so rule 3 accepts exactly three arguments whose
		/// first is a two-argument m66778 term.
		/// </summary>
		public Flowable matchRule3Right(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return checkRule3Right(bindRule3Right(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as the other check methods, using testRule3Right and label 8.
		/// </summary>
		public Flowable checkRule3Right(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule3Right(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 8;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Rules 3 and 4 pass xxxxx.m71362 to z166745, where rules 1 and 2 pass xxxxx.m71306.
		/// </summary>
		public Flowable testRule3Right(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule3Right(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125,exp));
			return cframe;
		}
		public Flowable checkRule3Left(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule3Left(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 7;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Same call as testRule3Right but on m67124, the second argument of the outer term.
		/// </summary>
		public Flowable testRule3Left(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71362).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule3Left(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124,exp));
			return cframe;
		}
		/// <summary>
		/// The first argument must itself be a term with functor xxxx.m66778; its argument list is
		/// passed on for binding.
		/// </summary>
		public Flowable matchRule3Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m66778)) != null)
				return bindRule3Target(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the two inner arguments in order to z166775 and z166751. For example, an m66778
		/// term with inner arguments a and b gives z166775=a and z166751=b.
		/// </summary>
		public Flowable bindRule3Target(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length must be exactly 2: one or three inner arguments return the empty stream and
			// rule 3 fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z166775,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z166751,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same functor check as rule 4. Rules 2 and 4 differ only in their test constant.
		/// </summary>
		public Flowable matchRule2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.z166783)) != null)
				return matchRule2Left(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to m67124 and tests it, then continues with the rest through
		/// label 6, which runs matchRule2Right.
		/// </summary>
		public Flowable matchRule2Left(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil)
			{
				Flowable __result1=checkRule2Left(bindRule2Left(exp.car,cframe,env,globals),env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 6;
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly one argument left, so the rule 2 term has exactly two arguments.
		/// </summary>
		public Flowable matchRule2Right(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return checkRule2Right(bindRule2Right(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the right argument, using label 5 when the test gives several values.
		/// </summary>
		public Flowable checkRule2Right(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule2Right(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 5;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Tests z167125 with xxxxx.m71306, the same constant rule 1 uses.
		/// </summary>
		public Flowable testRule2Right(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule2Right(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125,exp));
			return cframe;
		}
		/// <summary>
		/// Filter for the left argument, using label 4 when the test gives several values.
		/// </summary>
		public Flowable checkRule2Left(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule2Left(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 4;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Same call as testRule2Right but on m67124.
		/// </summary>
		public Flowable testRule2Left(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule2Left(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124,exp));
			return cframe;
		}
		/// <summary>
		/// Identical in shape to rewriteRule3, including the two eager forceAllSolutions calls;
		/// only the third constant added through z166731 differs, z172349 here.
		/// </summary>
		public Flowable rewriteRule1(Environment env, Globals globals)
		{
			env.lookupVariable(xxxx.m66816).apply(env.lookupVariable(xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(xxxx.z171483).apply(env.lookupVariable(xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.m66766).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.z166731).apply(env.lookupVariable(xxxx.m66732).apply(env.lookupVariable(xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp)xxxxx.z172349).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m66768).apply(env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z166795).apply(env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// The rule 1 chain runs matchRule1Args, matchRule1Target, then label 3 to matchRule1Left,
		/// then label 2 to matchRule1Right.
		/// </summary>
		public Flowable matchRule1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m66754)) != null)
				return matchRule1Args(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 3 in call resumes with matchRule1Left on the argument list after the nested
		/// target.
		/// </summary>
		public Flowable matchRule1Args(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil)
			{
				Flowable __result1=matchRule1Target(exp.car,cframe,env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 3;
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 2 in call resumes with matchRule1Right on the list after the left argument.
		/// </summary>
		public Flowable matchRule1Left(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil)
			{
				Flowable __result1=checkRule1Left(bindRule1Left(exp.car,cframe,env,globals),env,globals);
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 2;
				object[] state = new object[]
				                 	{
				                 		exp.cdr,
				                 		env,
				                 		globals
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				return __result1.flatmap(internalFunction);
			} else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument left, which closes the three-argument shape of rule 1.
		/// </summary>
		public Flowable matchRule1Right(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Compound)exp != Compound.nil && (Compound)exp.cdr == Compound.nil)
				return checkRule1Right(bindRule1Right(exp.car,cframe,env,globals),env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filter for the right argument; label 1 handles several test results.
		/// </summary>
		public Flowable checkRule1Right(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule1Right(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 1;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Tests z167125 against z166745 applied to xxxxx.m71306.
		/// </summary>
		public Flowable testRule1Right(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.z167125).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule1Right(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.z167125,exp));
			return cframe;
		}
		public Flowable checkRule1Left(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable temp =null;
			temp=testRule1Left(env.adjoin((Frame)matchresult),globals);
			if(temp==KStream.theEmptyStream)
				temp= KStream.theEmptyStream;
			else if(temp.isSingletonStream())
				if(temp!=Globals.FALSE)
				temp= matchresult;
				else
				temp= KStream.theEmptyStream;
			else
			{
				Flowable __root =temp;
				com_ms_dxmedia_Statics_distanceSquared __this = this;
				int label = 0;
				object[] state = new object[]
				                 	{
				                 		matchresult
				                 	};
				InternalFunction internalFunction = new GenericInternalFunction(__this, label, state);
				temp= __root.flatmap(internalFunction);
			}
			return temp;
		}
		/// <summary>
		/// Tests m67124 against the same z166745 result as testRule1Right.
		/// </summary>
		public Flowable testRule1Left(Environment __env, Globals __globals)
		{
			return __env.lookupVariable(xxxx.m66744).apply(__env.lookupVariable(xxxx.m67124).cross(Compound.consFunc, __env.lookupVariable(xxxx.z166745).apply(((Sexp)xxxxx.m71306).cross(Compound.consFunc, Compound.nil), null, __globals).cross(Compound.consFunc, Compound.nil)), null, __globals);
		}

		public Flowable bindRule1Left(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(xxxx.m67124,exp));
			return cframe;
		}
		/// <summary>
		/// The same nested-functor check as matchRule3Target.
		/// </summary>
		public Flowable matchRule1Target(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp =WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)xxxx.m66778)) != null)
				return bindRule1Target(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the same names as bindRule3Target, so both rewrites read z166775 alike.
		/// </summary>
		public Flowable bindRule1Target(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.z166775,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z166751,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Resumes a suspended match step. The label picks the step and must match the number the
		/// creating method stored; state holds what that method captured, and arg is one element of
		/// the stream being flatmapped. A label not listed leaves temp null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable temp =null;
			switch (label)
			{
				
				// Filter labels 0, 1, 4, 5, 7, 8, 11 and 12: arg is one test result, and state[0]
				// is the frame to keep when that result is not Globals.FALSE.
				case 0: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				// Sequencing labels 2, 3, 6, 9, 10 and 13: arg is a frame that passed the previous
				// step, and state holds the remaining argument list, the environment and the
				// globals.
				case 2: 
					temp= matchRule1Right((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				// Label 3 is the only one that moves from a nested target to the left argument;
				// label 10 does the same for rule 3.
				case 3: 
					temp= matchRule1Left((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 4: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 5: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 6: 
					temp= matchRule2Right((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 7: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 9: 
					temp= matchRule3Right((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 10: 
					temp= matchRule3Left((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 11: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
					{
						temp=(Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				
				case 13: 
					temp= matchRule4Right((Compound)state[0],(Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

			}
			// A filter label gives back a frame, a sequencing label gives back the next step's
			// stream; flatmap combines these results across all elements.
			return temp;
		}
		
	}
}
