/*
 * Pattern-matching and condition helpers for ClosureDispatchAtom. Each returns a Flowable, where
 * theEmptyStream means no match and a Frame or value stands for one result. Argument binders check
 * the shape of an argument list and add bindings to a Frame, starting either from a caller's frame
 * or from the empty PairFrame; a failed step returns theEmptyStream and drops the partial
 * bindings. Keyword matchers walk a list with equalp against Builtins items and hand the remaining
 * tail to GenericInternalFunction continuations through flatmap. The FALSE-checking helpers reject
 * symbolic values with UnknownErrorException and either pass a value through or run a further
 * lookup-and-apply chain, while RegisterRules forces three chains in a fixed order and defines one
 * variable.
 */
#pragma warning disable 109
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	
	public partial class ClosureDispatchAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts an argument list of exactly one element. Nil and lists of two or more elements
		/// fail with theEmptyStream; for (x), the single element x goes to
		/// MatchAndEvaluateArguments together with the caller's frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchAndEvaluateArguments(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks one expression against SymbolCatalog.m50820 and, on success, binds the elements
		/// after its first through BindTwoArguments2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// WfeHelper.wfeFunctorCheckExpression returns null when the check fails. The
			// assignment overwrites exp with the checked result, so the Compound cast and cdr
			// below apply to that value, not to the original argument.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50820)) != null)
				return BindTwoArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first element of exp to z150817 and the second to m50632, then lets
		/// BindRemainingSegment2 bind what is left. For (a b c d), the frame gains z150817=a,
		/// m50632=b and a segment over (c d). A list shorter than two elements returns
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each addBinding result is reassigned to cframe, so the next binding is added on
				// top of it; exp then advances one cell.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150817, exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50632, exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp now points past the two bound elements and may be nil, in which case the segment
			// is built over nil.
			return BindRemainingSegment2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Cannot fail. The rest of the list, from exp up to Compound.nil, is wrapped in a
		/// SegmentAtom and bound to z150815, and the extended Frame itself is returned as the
		/// single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150815, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// A symbolic condition cannot be decided here and raises UnknownErrorException. Any
		/// non-FALSE value is returned unchanged as the result. Only FALSE moves on to the value of
		/// m50706, flatmapped through the GenericInternalFunction built with this object and index
		/// 26.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveIfFalseWithLookup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			// Identity comparison with Globals.FALSE: only that exact object takes the lookup
			// branch, and any other constant is returned as the result.
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
                return env.lookupVariable(SymbolCatalog.m50706).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,26,env,globals));
            }
			else
				return arg;
		}
		/// <summary>
		/// Makes the same symbolic check as ResolveIfFalseWithLookup, but both branches yield the
		/// value it was given, so FALSE or any other constant comes back as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFalseOrArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// When arg is FALSE, calls the function bound to m50764 with a one-element argument list
		/// holding the value of m50638; crossing with consFunc onto Compound.nil conses each value
		/// onto an empty list. The call's results then pass through ifinternalfunction 3866/3865
		/// and the GenericInternalFunction with index 24. Non-FALSE constants are returned
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyIfFalseWithCross(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.m50764).apply(env.lookupVariable(SymbolCatalog.m50638).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3866, 3865, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,24,env,globals));
			}
			else
				return arg;
		}
		/// <summary>
		/// Same symbolic check and pass-through as KeepFalseOrArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFalseOrArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Starts from the empty PairFrame.nil rather than a caller's frame, so the result holds
		/// only this binding. For (x) it returns a frame with z150681=x; nil, or two or more
		/// arguments, give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (System.Object) exp.cdr == (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150681, exp.car));
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls the function bound to z150885 on a one-element argument list made from the current
		/// value of z150681, such as the one BindSingleArgument binds. The call's result stream is
		/// returned directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsOfSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z150885).apply(env.lookupVariable(SymbolCatalog.z150681).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Only a SegmentAtom can match: its segmentValue list is walked by MatchKeywordSequence,
		/// and any other Sexp gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchKeywordSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a fixed six-item prefix by equalp, in the order m50878, z150875, z150877,
		/// m50854, m50876, z150875 (z150875 appears twice), and fails at the first mismatch or when
		/// the list ends early. A seventh element must follow. It goes to InterleaveAlternatives,
		/// and each frame that yields is passed, together with the tail after it, to the
		/// GenericInternalFunction with index 23. Six matching items alone fail, while six matching
		/// items followed by X and Y match X and continue with (Y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.m50878))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.z150875))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.z150877))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.m50854))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.m50876))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.z150875))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp.cdr is captured when the GenericInternalFunction is built, so the continuation
			// receives the tail after the seventh element.
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return InterleaveAlternatives(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,23,exp.cdr,env,globals));
            }
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires m50874 as the first element. The next element is bound to m50860 in cframe and
		/// the new frame is tested by CheckMatchResult; any frame that passes goes, with the rest
		/// of the list, to the GenericInternalFunction with index 22. A list holding only m50874
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Builtins.m50874))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((System.Object) exp != (System.Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindMatchedExpression always returns a Frame, so CheckMatchResult never gets
				// theEmptyStream here and always reaches its adjoin step.
				return CheckMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,22,exp.cdr,env,globals));
            }
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches whatever remains, including nil, by binding the whole list as a SegmentAtom to
		/// z150873 through BindSegmentFrame; it cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same shape as BindRemainingSegment2, but binds z150873; the segment runs from exp to
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150873, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Filters a candidate match. An empty stream stays empty; otherwise matchresult is cast to
		/// Frame, so a non-empty result must be a Frame or the cast throws. ApplyMatchPattern then
		/// runs in env extended with that frame. A single result other than FALSE keeps the
		/// original frame, while a single FALSE or no result drops it. Any other stream is
		/// flatmapped with the GenericInternalFunction with index 21, which carries matchresult
		/// along.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((System.Object) matchresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable hresult = null;
				// env.adjoin makes the candidate frame's bindings, such as m50860, visible to the
				// lookups that ApplyMatchPattern performs.
				hresult = ApplyMatchPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// A singleton stream is the value itself, which is why it is compared directly
				// with Globals.FALSE. On success, the candidate frame rather than the test's value
				// becomes the result, so callers keep its bindings.
				if ((System.Object) hresult == (System.Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					hresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (hresult.isSingletonStream())
					if ((System.Object) hresult != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						hresult = matchresult;
					else
						hresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					hresult = hresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, matchresult));
				}
				return hresult;
			}
		}
		/// <summary>
		/// Calls the function bound to m50730 with the two-element list (value of m50860,
		/// Builtins.z150867). The inner cross builds a one-element list from z150867, and the outer
		/// one conses m50860's value onto it. Results flow into the GenericInternalFunction with
		/// index 20. env must already bind m50860, which CheckMatchResult arranges through adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.m50860).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Builtins.z150867.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,env,globals));
		}
		/// <summary>
		/// Cannot fail. Binds the whole expression exp to m50860 on top of cframe and returns the
		/// frame as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50860, exp));
			return cframe;
		}
		/// <summary>
		/// Symbolic values raise UnknownErrorException, and non-FALSE constants pass through. On
		/// FALSE, calls the function bound to z150865 with (value of m50860, Builtins.m50866),
		/// built the same way as in ApplyMatchPattern. Its results then go through
		/// ifinternalfunction 3838/3837 and the GenericInternalFunction with index 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveConditionalPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.z150865).apply(env.lookupVariable(SymbolCatalog.m50860).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Builtins.m50866.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3838, 3837, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,env,globals));
			}
			else
				return arg;
		}
		/// <summary>
		/// Same symbolic check and pass-through as KeepFalseOrArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable KeepFalseValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			if ((System.Object) arg == (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			else
				return arg;
		}
		/// <summary>
		/// Tries two alternatives on the same expression. MatchAlternateKeyword is evaluated at
		/// once. The second alternative is deferred inside a GenericPromise with index 18 that
		/// holds exp and the starting frame, and interleave merges its results with the first's, so
		/// both alternatives contribute solutions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// frame0 keeps the frame as it was on entry, so the deferred alternative starts from
			// the same bindings as the first.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg0 = null;
			arg0 = MatchAlternateKeyword(exp, cframe, env, globals);
			return arg0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,exp,frame0,env,globals));
		}
		/// <summary>
		/// Succeeds only when exp equalp m50854, the same item as the fourth keyword in
		/// MatchKeywordSequence. It returns cframe unchanged as the single result and adds no
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnlyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Builtins.m50854))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Counterpart of MatchOnlyKeyword for z150853: a match returns cframe untouched, and
		/// anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(Builtins.z150853))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <summary>
		/// Requires exactly nine arguments, checked up front with Length(), so the nine car/cdr
		/// steps below never run past the end of the list. Starting from PairFrame.nil, the
		/// elements bind in order to m50632, z150633, m50634, z150635, m50636, z150637, m50638,
		/// z150639 and m50640. Eight or ten arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNineArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 9)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50632, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150633, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50634, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150635, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50636, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150637, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50638, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150639, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50640, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs three chains in order and returns the value of z150685. The first and third start
		/// from the value of m50684 and pass it through two ifinternalfunction steps each;
		/// forceAllSolutions makes every step run even though the results are discarded. The middle
		/// step defines z150685 as the result of calling the function bound to z150843 on (value of
		/// z150755), piped through three ifinternalfunction steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.m50684).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3774, 3773, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3776, 3775, this, env, globals)).forceAllSolutions();
			// z150685 is defined before the third chain runs and before the final lookup, so both
			// see the new definition. Moving this line later would leave the final lookup without
			// it.
			env.defineVariable(SymbolCatalog.z150685, env.lookupVariable(SymbolCatalog.z150843).apply(env.lookupVariable(SymbolCatalog.z150755).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3828, 3827, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3830, 3829, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3832, 3831, this, env, globals))).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.m50684).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3834, 3833, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3836, 3835, this, env, globals)).forceAllSolutions();
			// The value is read back through lookupVariable, so the result is whatever env holds
			// under z150685 after all three chains have run.
			return env.lookupVariable(SymbolCatalog.z150685);
		}
	}
}
