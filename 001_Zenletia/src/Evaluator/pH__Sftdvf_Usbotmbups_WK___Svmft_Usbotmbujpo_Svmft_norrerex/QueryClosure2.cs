/*
 * Implements four rewrite rules in one closure. apply picks a rule by closureid and matches the
 * argument list against that rule's pattern, which yields frames of variable bindings. It then
 * evaluates the rule's right-hand side in the closure environment adjoined with a frame. Each
 * matching method either consumes part of the list and returns the extended frame, or returns the
 * empty stream. Where a pattern has alternatives or nested parts, the chain goes on through call,
 * which GenericInternalFunction and GenericPromise objects re-enter with a numeric label and a
 * saved state array. interleave merges alternatives and flatmap chains continuations, so several
 * frames can flow through one chain.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft_norrerex
{
	
	/// <summary>
	/// Besides the env of the base ClosureAtom and closureid, the only state these methods touch is
	/// the static InternalFunction.addjoinresult.
	/// </summary>
	public class QueryClosure2:ClosureAtom
	{
		/// <summary>
		/// Resumes a suspended match or rewrite step. label picks the continuation, and state holds
		/// the values captured when the GenericInternalFunction or GenericPromise was built, in the
		/// order of the array at the site that built it. arg is the frame from the previous step;
		/// for labels 1, 18 and 19 the frame is taken from arg's head instead. Changing the order
		/// of one label's state means changing every site that creates that label.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable a = null;
			switch (label)
			{
				
				case 0: 
					// Continues BindAndFlatten. state is the argument list after the NullType
					// form, followed by env and globals, and arg is a frame that already holds
					// TargetType.
					a = BindResultFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// Labels 1, 18 and 19 are the per-solution right-hand sides that apply uses
					// under CallXOperator. Each adjoins one solution frame to env, keeps the
					// result in the static InternalFunction.addjoinresult, and then evaluates.
					// That static is overwritten on every such call.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = LookupSolutionVariable(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2: 
					// Continues MatchArgumentList after the ByteType element has matched; exactly
					// one LongType element must follow.
					a = MatchSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					// Labels 3, 4 and 5 hold the deferred alternatives for rule 2's first
					// argument. Each tries one functor form, and labels 4 and 5 interleave it with
					// the next lower label. The resulting order is SbyteType, IntegerOperator,
					// CharType, then ShortType with arguments.
					a = MatchFunctorEntry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 4: 
					a = MatchQueryEntry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 3, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 5: 
					a = MatchRuleEntry((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 4, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 6: 
					// Runs for each frame in which rule 2's first argument matched one of those
					// forms, and binds CastType to that whole argument.
					a = BindSingleValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					// Labels 7 through 13 form the same kind of chain for one character of the hex
					// string. After MatchEighthTag, label 13 tries DigitNine and defers to 12;
					// labels 12 down to 8 try LetterA, LetterB, LetterC, LetterD and LetterE in
					// turn, and label 7 ends the chain with LetterF.
					a = MatchFirstTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				
				case 8: 
					a = MatchSecondTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 7, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 9: 
					a = MatchThirdTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 8, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 10: 
					a = MatchFourthTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 9, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 11: 
					a = MatchFifthTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 10, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 12: 
					a = MatchSixthTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 11, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 13: 
					a = MatchSeventhTag((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 12, new System.Object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				
				case 14: 
					// Binds Param0 to the character that passed one of those tests.
					a = BindSegmentValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 15: 
					// Takes the characters after Param0, binds the next seven and keeps the
					// remainder as Rest.
					a = BindSixArguments((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 16: 
					// Resumes the leading-zero loop for each frame of a multi-frame stream.
					// state[1] is the original segment start, so Zeros still begins right after
					// the LetterX atom.
					a = MatchSegmentLoop((Compound) state[0], ((Compound) (state)[1]), (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
				case 17: 
					// Continues rule 2 once CastType is bound, matching SourceType and then the
					// HexValueOperator argument.
					a = BindPairThenMatch((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 18: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = RunQueryProgram(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 19: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					a = BuildListResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return a;
		}
		/// <summary>
		/// Selects which rule apply runs; the constructor sets it and nothing here changes it.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// apply handles cid values 0 through 3. env becomes the base closure environment, which
		/// every right-hand side is evaluated against after a frame is adjoined.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Applies the selected rule to args. When exp is CallXOperator, the right-hand side is
		/// flatmapped over every solution frame and a stream comes back. Otherwise only the first
		/// frame, taken with getHead, is rewritten.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable dapply1result = null;
			switch (closureid)
			{
				
				// Rule 3 has the pattern (NewType OldType (BitNotOperator X)) and rewrites through
				// BuildListResult.
				case 3: 
					dapply1result = ProcessPairQuery(args, env, globals);
					// Every matcher here signals failure by returning theEmptyStream itself, so a
					// reference comparison is enough. Any other result is a frame or a stream of
					// frames whose head is the first solution.
					if (dapply1result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildListResult(env.adjoin((Frame) dapply1result.getHead()), globals);
						else
							result = dapply1result.flatmap(new GenericInternalFunction(this, 19, new System.Object[]{globals}));
					break;
				
				case 2: 
					// Rule 2 takes a type argument in one of four forms, a SourceType argument,
					// and a HexValueOperator call on a string literal. It rewrites to a cast of
					// the rebuilt hex string; see RunQueryProgram.
					dapply1result = EvaluateFirstThenRest(args, env, globals);
					if (dapply1result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = RunQueryProgram(env.adjoin((Frame) dapply1result.getHead()), globals);
						else
							result = dapply1result.flatmap(new GenericInternalFunction(this, 18, new System.Object[]{globals}));
					break;
				
				case 1: 
					// Rule 1 takes three arguments whose first two are equal under equalp, and its
					// result is the third. This rule has no CallXOperator branch, so even in that
					// mode only the first frame is rewritten and one value is returned.
					dapply1result = MatchThreeElementForm(args, env, globals);
					if (dapply1result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = LookupResultVariable(env.adjoin((Frame) dapply1result.getHead()), globals);
					break;
				
				case 0: 
					// Rule 0 takes a first argument, a NullType call with no arguments, and
					// exactly one more argument; its result is that last argument.
					dapply1result = BindAndFlatten(args, env, globals);
					if (dapply1result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolCatalog.CallXOperator)
							result = LookupSolutionVariable(env.adjoin((Frame) dapply1result.getHead()), globals);
						else
							result = dapply1result.flatmap(new GenericInternalFunction(this, 1, new System.Object[]{globals}));
					break;
				
			}
			// Reached when the chosen rule produced no frame. Under CallXOperator the empty stream
			// means there are no solutions. A symbol exp is returned as the form left unrewritten,
			// and any other exp throws; a null exp is reported with a fixed message.
			if (dapply1result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolCatalog.CallXOperator)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable RunQueryProgram(Environment env, Globals globals)
		{
			// Evaluates AddSupport on the one-element list (SuppIdentity) and forces all its
			// solutions before the result is built. The value is discarded, so only the effect of
			// evaluating it counts, and this happens once for each frame rewritten.
			env.lookupVariable(SymbolCatalog.AddSupport).apply(env.lookupVariable(SymbolCatalog.SuppIdentity).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Builds CastOperator(CastType,
			// CallOperator(DotOperator(IdOperator(GetSupportClassname()), IdentityKeyword),
			// ParamOperator(HexValueOperator(StringType(chars))))). chars is DigitZero and
			// LetterX, then the Zeros segment spliced in with appendFunc, then Param0 to Param7
			// added one each with consFunc, then the Rest segment spliced in. For a matched string
			// DigitZero LetterX DigitZero LetterA c1..c7, this reassembles exactly those eleven
			// atoms.
			return env.lookupVariable(SymbolCatalog.CastOperator).apply(env.lookupVariable(SymbolCatalog.CastType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CallOperator).apply(env.lookupVariable(SymbolCatalog.DotOperator).apply(env.lookupVariable(SymbolCatalog.IdOperator).apply(env.lookupVariable(SymbolCatalog.GetSupportClassname).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, VisualBasicAtoms.IdentityKeyword.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamOperator).apply(env.lookupVariable(SymbolCatalog.HexValueOperator).apply(env.lookupVariable(SymbolCatalog.StringType).apply(VisualBasicAtoms.DigitZero.cross(Compound.consFunc, VisualBasicAtoms.LetterX.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Zeros).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Param0).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param1).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param2).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param3).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param4).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param5).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param6).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Param7).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc, Compound.nil)))))))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchThreeElementForm(Compound exp, Environment env, Globals globals)
		{
			// Frames start from the empty PairFrame.nil. Each addBinding result is kept in cframe,
			// and later bindings build on it.
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly three arguments; a list of any other length fails without its
			// elements being examined.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SameType, (Flowable) exp.car)); 
				exp = exp.cdr; 
				// Compares the second argument with the value just bound to SameType. (a a b)
				// matches with Expression bound to b, while (a c b) yields the empty stream.
				if (!cframe.getBinding(SymbolCatalog.SameType).firstValue().equalp(exp.car))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car)); 
					exp = exp.cdr; 
					// Returns the frame itself as the single solution, which apply reads back
					// through getHead.
					return cframe;
				}
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable LookupResultVariable(Environment env, Globals globals)
		{
			// Right-hand side of rule 1: the value bound to Expression in the adjoined
			// environment.
			return env.lookupVariable(SymbolCatalog.Expression); 
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindAndFlatten(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list fails at once; otherwise TargetType takes the first argument.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TargetType, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The second argument must be a NullType call with no arguments. Each frame that
			// passes goes to label 0, which checks that exactly one argument remains.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchResultFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindResultFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains. (x) binds Expression to x, while ()
			// and (x y) both fail.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car)); 
				return cframe; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchResultFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when exp is not a NullType form. Otherwise
			// its result is used as a compound whose cdr is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.NullType)) != null)
				return MatchResultEnd(((Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchResultEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// NullType must have no arguments; only an empty argument list keeps the frame.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable LookupSolutionVariable(Environment env, Globals globals)
		{
			// Right-hand side of rule 0, which label 1 also uses for each solution under
			// CallXOperator.
			return env.lookupVariable(SymbolCatalog.Expression);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable ProcessPairQuery(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// NewType and OldType take the first two arguments in order. A list shorter than two
			// fails at whichever step finds it exhausted.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OldType, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Exactly one argument must follow those two. For example, (t u (BitNotOperator v))
			// binds NewType to t, OldType to u and X to v.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ResolveFunctorTail(exp.car, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable ResolveFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a BitNotOperator form goes on, and its argument list is passed along.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.BitNotOperator)) != null)
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The BitNotOperator form must have exactly one argument, which is bound to X.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) exp.car)); 
				return cframe; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BuildListResult(Environment env, Globals globals)
		{
			// Right-hand side of rule 3: BitNotOperator applied to the result of GeneratedCastCs
			// on the list (NewType, DummyType(), X). DummyType is called with no arguments each
			// time this runs.
			return env.lookupVariable(SymbolCatalog.BitNotOperator).apply(env.lookupVariable(SymbolCatalog.GeneratedCastCs).apply(env.lookupVariable(SymbolCatalog.NewType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.DummyType).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.X).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable EvaluateFirstThenRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Rule 2's first argument can match several alternative forms. Its frames are
			// therefore flatmapped into label 17, which receives the remaining arguments.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return ApplyMatchThenFlatten(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindPairThenMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// SourceType takes the second argument, and then exactly one more argument must
			// follow.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.SourceType, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchFunctorTail(exp.car, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The last argument must be a HexValueOperator form, which is matched further below.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.HexValueOperator)) != null)
				return MatchSingleElement(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A HexValueOperator form with zero arguments, or with more than one, fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchStringAtom(exp.car, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A StringAtom is turned into its list of characters so the matchers below can walk it
			// one atom at a time; any other argument fails.
			if (exp is StringAtom)
				return MatchPrefixSymbols(((StringAtom) exp).toCharList(), cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchPrefixSymbols(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The character list must begin with DigitZero followed by LetterX. A list shorter
			// than two atoms, or with another prefix, fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VisualBasicAtoms.DigitZero))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VisualBasicAtoms.LetterX))
				exp = exp.cdr;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp is passed twice: once as the moving cursor and once as the fixed start of the
			// Zeros segment.
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">iseg
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmp = null;
			// Zeros is bound to a segment that starts empty, with start and end both at exp.
			// setEnd widens it after each matched DigitZero, and the binding added here refers to
			// that same SegmentAtom.
			SegmentAtom riseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Zeros, riseg));
			// The loop is greedy: it consumes every leading DigitZero and never retries with a
			// shorter run. For DigitZero DigitZero LetterA ..., Zeros covers two atoms and
			// MatchRemainder starts at LetterA.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((tmp = MatchLiteral(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame continues the loop in place, while a multi-frame result
					// resumes it for each frame through label 16.
					if (tmp.isSingletonStream())
						cframe = (Frame) tmp.getHead();
					else
						return tmp.flatmap(new GenericInternalFunction(this, 16, new System.Object[]{exp, iseg, env, globals}));
				}
				else
					return MatchRemainder(exp, cframe, env, globals);
				// Moves the segment end past the atom just consumed; the paths that return inside
				// the loop skip this step.
				riseg.setEnd(exp);
			}
			// Reached when the list runs out during the zeros. MatchRemainder then fails, because
			// at least one more character is required.
			return MatchRemainder(exp, cframe, env, globals);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only DigitZero extends the Zeros run. The frame comes back unchanged, since this
			// literal binds nothing.
			if (!exp.equalp(VisualBasicAtoms.DigitZero))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first character after the zeros goes through MatchWithInterleave, and each frame
			// it yields continues at label 15 with the characters after it. An empty remainder
			// fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchWithInterleave(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindSixArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Param1 to Param7 take the next seven characters in order, whatever they are. If
			// fewer than seven remain, matching fails at the first one that is missing.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param1, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param2, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param3, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param4, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param5, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param6, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Param7, (Flowable) exp.car)); 
				exp = exp.cdr; 
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The characters left after Param7, possibly none, become Rest.
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">iseg
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is a segment running from exp to the end of the list, and it is empty when the
			// list is already exhausted. The returned frame is the finished solution for rule 2's
			// string pattern.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// Tries each allowed leading character, then binds Param0 for every frame that passes,
			// through label 14.
			result = InterleaveAlternatives(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 14, new System.Object[]{exp, env, globals}));
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Param0 holds the matched character atom itself.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Param0, (Flowable) exp)); 
			return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The incoming frame is saved for the deferred alternatives, so every alternative
			// starts from the same bindings.
			Frame fapenv = cframe;
			Flowable result = null;
			// DigitEight is tried here directly. The other seven characters come lazily through
			// label 13's chain, merged by interleave.
			result = MatchEighthTag(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 13, new System.Object[]{exp, fapenv, env, globals}));
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFirstTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Last alternative of the character chain, reached through label 7, with no further
			// promise. Like the other tag tests, it returns the frame unchanged on a match and
			// adds no binding.
			if (!exp.equalp(VisualBasicAtoms.LetterF))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSecondTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 8, which then defers to label 7.
			if (!exp.equalp(VisualBasicAtoms.LetterE))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchThirdTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 9, which then defers to label 8.
			if (!exp.equalp(VisualBasicAtoms.LetterD))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFourthTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 10, which then defers to label 9.
			if (!exp.equalp(VisualBasicAtoms.LetterC))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFifthTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 11, which then defers to label 10.
			if (!exp.equalp(VisualBasicAtoms.LetterB))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSixthTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 12, which then defers to label 11.
			if (!exp.equalp(VisualBasicAtoms.LetterA))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSeventhTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 13, which then defers to label 12.
			if (!exp.equalp(VisualBasicAtoms.DigitNine))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEighthTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// First alternative of the chain, called directly by InterleaveAlternatives rather
			// than through a promise.
			if (!exp.equalp(VisualBasicAtoms.DigitEight))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable ApplyMatchThenFlatten(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			// Tries SbyteType first; the other three forms come lazily from label 5's chain.
			result = InterleaveAfterMatch(exp, cframe, env, globals);
			// Each frame from any of the forms then binds CastType through label 6.
			return result.flatmap(new GenericInternalFunction(this, 6, new System.Object[]{exp, env, globals}));
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// CastType holds the whole matched form, such as the complete (ShortType (ByteType)
			// (LongType)) compound, which RunQueryProgram later passes to CastOperator.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CastType, (Flowable) exp)); 
			return cframe;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable InterleaveAfterMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is saved for the promise, so the later alternatives start from the same
			// bindings as SbyteType.
			Frame fssenv = cframe;
			Flowable result = null;
			result = MatchFifthFunctor(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 5, new System.Object[]{exp, fssenv, env, globals}));
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFunctorEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 3, the last alternative for the type argument.
			return MatchFunctorBody(exp, cframe, env, globals); 
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchQueryEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 4, which interleaves this CharType test with label 3.
			return MatchThirdFunctor(exp, cframe, env, globals); 
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchRuleEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached through label 5, which interleaves this IntegerOperator test with label 4.
			return MatchFourthFunctor(exp, cframe, env, globals); 
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a ShortType form and passes its argument list on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortType)) != null)
				return MatchArgumentList(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Inside ShortType, a ByteType call with no arguments must come first. Label 2 then
			// demands exactly one more element.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new System.Object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one element must remain, and it must be a LongType call. The whole accepted
			// form is therefore (ShortType (ByteType) (LongType)).
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return MatchNilFunctor(exp.car, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchNilFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a LongType form goes on, and its argument list must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongType)) != null)
				return MatchEmptyList(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// LongType must have no arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a ByteType form goes on, and its argument list must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByteType)) != null)
				return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// ByteType must have no arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a CharType form goes on, and its argument list must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CharType)) != null)
				return MatchEmptyRest(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// CharType must have no arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an IntegerOperator form goes on, and its argument list must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerOperator)) != null)
				return MatchEmptyEnd(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEmptyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IntegerOperator must have no arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an SbyteType form goes on, and its argument list must then be empty.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SbyteType)) != null)
				return MatchEmptyStop(((Compound) exp).cdr, cframe, env, globals); 
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <param name="">exp
		/// </param>
		/// <param name="">cframe
		/// </param>
		/// <param name="">env
		/// </param>
		/// <param name="">globals
		/// </param>
		public virtual Flowable MatchEmptyStop(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// SbyteType must have no arguments; a matching frame is returned unchanged as the
			// single solution.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
