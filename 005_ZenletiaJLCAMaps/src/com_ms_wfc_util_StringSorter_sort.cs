namespace Zenletia.JLCA.Maps
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	public partial class com_ms_wfc_util_StringSorter_sort : ClosureAtom
	{
		/// <summary>
		/// Reads the value of m56672 from env and calls the function bound to z156925 with a
		/// two-element list: that value, and the result of calling m57856 on the list (z156937
		/// applied to the one-element list of m5228, then z15053). Every argument list is built
		/// right to left by cross with consFunc and ends in Compound.nil.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			return env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156925).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.m56672).cross((InternalFunction) Compound.consFunc, env.lookupVariable(AddItemsPatternSet.FormatPatterns.m57856).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156937).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.m5228).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.z15053).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds the incoming expression to m56672 in cframe. The frame itself is returned as the
		/// Flowable match result, so a successful bind yields a non-empty result that later Process
		/// methods cast back to Frame.
		/// </summary>
		public Flowable BindInputList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.m56672, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Filters a match. An empty result stays empty. Otherwise the frame is adjoined to env so
		/// that ApplySortPredicate can see its bindings. A single-valued guard keeps matchresult
		/// unless that value is the Globals.FALSE object itself. A guard yielding several values is
		/// flat-mapped through the continuation numbered 106, which receives matchresult.
		/// </summary>
		public Flowable ProcessInputResult(Flowable matchresult, Environment env, Globals globals)
		{
			// The identity comparison against the shared empty-stream instance marks a failed
			// match; the cast to Frame below relies on every other result being a frame.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable resultStreamInHandler = null;
				resultStreamInHandler = ApplySortPredicate(env.adjoin((Frame) matchresult), globals);
				if (resultStreamInHandler == KStream.theEmptyStream)
					resultStreamInHandler = KStream.theEmptyStream;
				else if (resultStreamInHandler.isSingletonStream())
					resultStreamInHandler = (resultStreamInHandler != Globals.FALSE)?matchresult:KStream.theEmptyStream;
				else
					resultStreamInHandler = resultStreamInHandler.flatmap(new GenericInternalFunction(this, 106, new object[] { matchresult }));
				
				return resultStreamInHandler;
			}
		}
		
		/// <summary>
		/// Has the same call shape as Evaluate, but the first argument is the value of z156671 and
		/// the inner one-element list holds m7352 instead of m5228. z156671 must already be bound
		/// in the adjoined frame.
		/// </summary>
		public Flowable ApplySortPredicate(Environment env, Globals globals)
		{
			return env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156925).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156671).cross((InternalFunction) Compound.consFunc, env.lookupVariable(AddItemsPatternSet.FormatPatterns.m57856).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156937).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.m7352).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.z15053).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds exp to z156671, the variable that ApplySortPredicate and ComputeTailSortResult
		/// read as their first argument.
		/// </summary>
		public Flowable BindLeftOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.z156671, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression returns non-null for m56590. That result
		/// is then treated as a Compound and its cdr goes to BindPairArguments. A null check result
		/// yields the empty stream without touching cframe.
		/// </summary>
		public Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, AddItemsPatternSet.FormatPatterns.m56590);
			return (exp != null)?BindPairArguments(((Compound) exp).cdr, cframe, env, globals):KStream.theEmptyStream;
		}
		
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly two elements matches. For (a b), a is bound to z156587 and b
			// to z156571. A list of one or three elements returns the empty stream with no
			// bindings added.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.z156587, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.z156571, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Mirrors MatchPairPattern's functor check, here against m56596. On success the cdr is
		/// walked as a sequence by ProcessSequence.
		/// </summary>
		public Flowable MatchSequencePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, AddItemsPatternSet.FormatPatterns.m56596);
			return (exp != null)?ProcessSequence(((Compound) exp).cdr, cframe, env, globals):KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tries the first element: binds it to z156671, filters the frame with ProcessTailResult,
		/// and flat-maps each surviving result through continuation 105, passing the remaining
		/// elements, env and globals. Compound.nil produces the empty stream, so an empty sequence
		/// never matches.
		/// </summary>
		public Flowable ProcessSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable clopertion_value;
				
				clopertion_value = ProcessTailResult(BindSortKey(exp.car, cframe, env, globals), env, globals);
				return clopertion_value.flatmap(new GenericInternalFunction(this, 105, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the list the same way as ProcessSequence, but binds each head to m56672, guards it
		/// through ProcessHeadResult and ApplyTailSort, and hands the rest to continuation 104.
		/// Compound.nil again yields the empty stream.
		/// </summary>
		public Flowable ProcessPairSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable clopertion_value;
				
				clopertion_value = ProcessHeadResult(BindTailElements(exp.car, cframe, env, globals), env, globals);
				return clopertion_value.flatmap(new GenericInternalFunction(this, 104, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches only a one-element list: exp must be non-nil and its cdr nil. So (x) binds x to
		/// z156673 and runs the ApplyEmptySort guard, while () or (x y) yield the empty stream.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ProcessSingleElement(BindHeadElement(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same filter as ProcessInputResult, with ApplyEmptySort as the guard and
		/// continuation 103 for multi-valued guard results.
		/// </summary>
		public Flowable ProcessSingleElement(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable resultStreamInHandler = null;
				resultStreamInHandler = ApplyEmptySort(env.adjoin((Frame) matchresult), globals);
				if (resultStreamInHandler == KStream.theEmptyStream)
					resultStreamInHandler = KStream.theEmptyStream;
				else if (resultStreamInHandler.isSingletonStream())
					resultStreamInHandler = (resultStreamInHandler != Globals.FALSE)?matchresult:KStream.theEmptyStream;
				else
					resultStreamInHandler = resultStreamInHandler.flatmap(new GenericInternalFunction(this, 103, new object[] { matchresult }));
				
				return resultStreamInHandler;
			}
		}
		
		/// <summary>
		/// Calls the z156925 function on a two-element list: the value of z156673, and the result
		/// of calling m56932 with the empty list Compound.nil.
		/// </summary>
		public Flowable ApplyEmptySort(Environment env, Globals globals)
		{
			return env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156925).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156673).cross((InternalFunction) Compound.consFunc, env.lookupVariable(AddItemsPatternSet.FormatPatterns.m56932).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds exp to z156673, the only variable that ApplyEmptySort reads from the match.
		/// </summary>
		public Flowable BindHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.z156673, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guards frames from BindTailElements with ApplyTailSort. Multi-valued guard results go to
		/// continuation 102 together with matchresult.
		/// </summary>
		public Flowable ProcessHeadResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable resultStreamInHandler = null;
				resultStreamInHandler = ApplyTailSort(env.adjoin((Frame) matchresult), globals);
				if (resultStreamInHandler == KStream.theEmptyStream)
					resultStreamInHandler = KStream.theEmptyStream;
				else if (resultStreamInHandler.isSingletonStream())
					resultStreamInHandler = (resultStreamInHandler != Globals.FALSE)?matchresult:KStream.theEmptyStream;
				else
					resultStreamInHandler = resultStreamInHandler.flatmap(new GenericInternalFunction(this, 102, new object[] { matchresult }));
				
				return resultStreamInHandler;
			}
		}
		
		/// <summary>
		/// Matches ApplyEmptySort, except that the first argument is the value of m56672 set by
		/// BindTailElements or BindInputList.
		/// </summary>
		public Flowable ApplyTailSort(Environment env, Globals globals)
		{
			return env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156925).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.m56672).cross((InternalFunction) Compound.consFunc, env.lookupVariable(AddItemsPatternSet.FormatPatterns.m56932).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds exp to m56672, the same variable BindInputList sets, so ApplyTailSort and Evaluate
		/// read whichever of the two frames is adjoined.
		/// </summary>
		public Flowable BindTailElements(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.m56672, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guards frames from BindSortKey with ComputeTailSortResult. Multi-valued guard results go
		/// to continuation 101 together with matchresult.
		/// </summary>
		public Flowable ProcessTailResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable resultStreamInHandler = null;
				resultStreamInHandler = ComputeTailSortResult(env.adjoin((Frame) matchresult), globals);
				if (resultStreamInHandler == KStream.theEmptyStream)
					resultStreamInHandler = KStream.theEmptyStream;
				else if (resultStreamInHandler.isSingletonStream())
					resultStreamInHandler = (resultStreamInHandler != Globals.FALSE)?matchresult:KStream.theEmptyStream;
				else
					resultStreamInHandler = resultStreamInHandler.flatmap(new GenericInternalFunction(this, 101, new object[] { matchresult }));
				
				return resultStreamInHandler;
			}
		}
		
		/// <summary>
		/// Builds the same expression as Evaluate, except that the first argument is the value of
		/// z156671 rather than m56672.
		/// </summary>
		public Flowable ComputeTailSortResult(Environment env, Globals globals)
		{
			return env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156925).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156671).cross((InternalFunction) Compound.consFunc, env.lookupVariable(AddItemsPatternSet.FormatPatterns.m57856).apply(env.lookupVariable(AddItemsPatternSet.FormatPatterns.z156937).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.m5228).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AddItemsPatternSet.EmptyMap.z15053).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Binds exp to z156671, as BindLeftOperand does. ProcessSequence uses it for each element
		/// it tries.
		/// </summary>
		public Flowable BindSortKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(AddItemsPatternSet.FormatPatterns.z156671, (Flowable) exp));
			return cframe;
		}
	}
}
