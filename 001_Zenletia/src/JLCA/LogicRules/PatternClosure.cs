/*
 * Acts as a callable closure whose behaviour depends on the id it was built with. Id 2 matches the
 * argument list and, for the resulting binding frame or frames, builds a call through functions
 * looked up in the environment. Ids 1 and 0 accept only an empty argument list and run a setup or
 * a lookup call. Matching threads a Frame through MatchHead, MatchSegments, MatchElement,
 * MatchFunctorArgs and MatchEnd, and the empty stream means failure at every step. When a step
 * yields several frames, the remaining work resumes per frame through flatmap, which calls back
 * into call with a label and a saved state array.
 */
namespace Zenletia.JLCA.LogicRules
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch taken in apply; the constructor sets it and nothing changes it
		/// afterwards.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Binds the first argument under TlSymbol and matches the remaining arguments as a
		/// segment; an empty argument list fails at once.
		/// </summary>
		public Flowable MatchHead(Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LogicRules.SymbolCatalog.TlSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The same tail is passed as both the cursor and the segment start, so the segment
			// begins at the second argument.
			return MatchSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes exp while each element matches, and binds a SegmentAtom from iseg to the
		/// current position under WithoutMapOpt. Because FinishMatch fails whenever exp is still
		/// non-empty, a single non-matching element fails the whole match.
		/// </summary>
		public Flowable MatchSegments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable rsave = null;
			SegmentAtom s = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LogicRules.SymbolCatalog.WithoutMapOpt, s));
			// setEnd runs after exp has advanced, so the segment end points at the first
			// unconsumed cell.
			for (; exp != Compound.nil; s.setEnd(exp))
				if ((rsave = MatchElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With one frame the loop continues in place; with several, each frame resumes
					// MatchSegments from the already-advanced exp through label 0 of call.
					if (rsave.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)rsave.getHead();
					else
					{
						Flowable pluralstream = rsave;
						LogicRules.PatternClosure inner = this;
						int oldlabel = 0;
						// The order must stay exp, iseg, env, globals, because call case 0 casts
						// state[0] to state[3] in that order.
						object[] oldstate = new object[] {exp, iseg, env, globals};
						return pluralstream.flatmap(new GenericInternalFunction(inner, oldlabel, oldstate));
					}
				}
				else
					return FinishMatch(exp, cframe, env, globals);
			return FinishMatch(exp, cframe, env, globals);
		}
		public Flowable MatchElement(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorArgs(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when every element was consumed, and returns the accumulated frame as the
		/// one-solution result.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The element passes only if the functor check against WithoutMapShift returns non-null,
		/// and MatchEnd then requires that nothing follows the functor. The frame comes back
		/// unchanged.
		/// </summary>
		public Flowable MatchFunctorArgs(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LogicRules.SymbolCatalog.WithoutMapShift)) != null)
				return MatchEnd(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// C# evaluates the innermost calls first: Arrow is applied to (LeftSide), and PercentParam
		/// is applied to that result. PercentId is applied to (TypeOfKeyword). PercentCall then
		/// receives the two-element list formed from those results.
		/// </summary>
		public Flowable BuildJoinStream(Environment env, Globals globals)
		{
			return env.lookupVariable(LogicRules.SymbolCatalog.PercentCall).apply(env.lookupVariable(LogicRules.SymbolCatalog.PercentId).apply(LogicRules.InteropConstants.TypeOfKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(LogicRules.SymbolCatalog.PercentParam).apply(env.lookupVariable(LogicRules.SymbolCatalog.Arrow).apply(env.lookupVariable(LogicRules.SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <summary>
		/// DotClassType has to be defined and forced before it is looked up. It is set to DollarId
		/// applied to (JavaClassName), after which SetContextClassification is run on it with
		/// TypeName. The object itself is returned.
		/// </summary>
		public Flowable ExecuteStreamSetup(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LogicRules.SymbolCatalog.DotClassType, env.lookupVariable(LogicRules.SymbolCatalog.DollarId).apply(LogicRules.InteropConstants.JavaClassName.cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			MUtils.theexecuting(new Compound(LogicRules.SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(LogicRules.SymbolCatalog.DotClassType)).apply(env.lookupVariable(LogicRules.SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(LogicRules.SymbolCatalog.DotClassType);
		}
		public Flowable BuildLookupStream(Environment env, Globals globals)
		{
			return env.lookupVariable(LogicRules.SymbolCatalog.StGetTypeHandleComplete).apply(LogicRules.InteropConstants.JavaClassName.cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <summary>
		/// This is the continuation entry used by flatmap: arg is one frame from the plural stream,
		/// and label selects which suspended step resumes.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rsave = null;
			switch (label)
			{
				case 0:
				{
					rsave = MatchSegments((Compound)state[0], (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				}
				case 1:
				{
					// Adjoins this frame to the closure's own env and stores the result in the
					// static InternalFunction.addjoinresult before building the call in that
					// environment.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					rsave = BuildJoinStream(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				}
			
				// An unknown label yields null.
				default:
					break;
			}
			return rsave;
		}
		public PatternClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp is compared with CallXOperator to choose between using only the first match and
		/// mapping over every match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rsave = null;
			Flowable isSave = null;
			switch (closureid)
			{
				case 2:
				{
					if ((isSave = MatchHead(args, env, globals)) != KStream.theEmptyStream)
						if (exp != LogicRules.SymbolCatalog.CallXOperator)
						{
							// Without CallXOperator, only the head frame of the match result is
							// used.
							return BuildJoinStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)isSave.getHead()), globals);
						}
						else
						{
							Flowable pluralstream = isSave;
							LogicRules.PatternClosure inner = this;
							int oldlabel = 1;
							object[] oldstate = new object[] {globals};
							return pluralstream.flatmap(new GenericInternalFunction(inner, oldlabel, oldstate));
						}
					// Reached only when MatchHead failed, so isSave is the empty stream and the
					// fallback below applies.
					break;
				}
				case 1:
				{
					// Zero arguments give an empty frame, which is adjoined before the setup runs;
					// any other arguments count as a failed match.
					if (args == Compound.nil)
					{
						isSave = PairFrame.nil;
						return ExecuteStreamSetup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)isSave.getHead()), globals);
					}
					else
						isSave = KStream.theEmptyStream;
					break;
				}
				case 0:
				{
					if (args == Compound.nil)
					{
						isSave = PairFrame.nil;
						return BuildLookupStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)isSave.getHead()), globals);
					}
					else
						isSave = KStream.theEmptyStream;
					break;
				}
			
				default:
					break;
			}
			// On failure, CallXOperator receives an empty stream and a symbol exp is returned
			// unchanged. Any other exp throws, with its text as the message or "Out of the
			// language" when it is null.
			if (isSave == KStream.theEmptyStream)
				if (exp == LogicRules.SymbolCatalog.CallXOperator)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
						return exp;
					else
						throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			// Reached only for a closureid other than 0, 1 or 2, where isSave stays null and rsave
			// is still null.
			return rsave;
		}
	}
}
