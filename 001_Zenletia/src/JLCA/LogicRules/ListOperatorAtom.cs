/*
 * Expands a list operator into generated calls by matching the left-side expression and its
 * context classification, and returns every result as a Flowable stream. The entry point is apply,
 * where the closure id fixed at construction picks one of four expansions. For ids 0, 1 and 3 the
 * expansion runs in an environment extended with an empty frame. For id 2 that frame instead binds
 * Classification to the single argument. Multi-step conditions are built as flatmap chains:
 * GenericInternalFunction steps return through call, and ifinternalfunction steps return through
 * ifmethod with one of two numeric labels. ExpandSetup writes ContextClassification, which
 * SelectKeywordHandler and ExpandCondition then read.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.LogicRules {
	public class ListOperatorAtom : ClosureAtom {
		/// <summary>
		/// Chosen once in the constructor and read only by apply's switch: 0 runs ExpandTailCall, 1
		/// ExpandRecursiveCall, 2 ExpandSetup and 3 ExpandCondition.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Runs the branch named by a label that an ifinternalfunction in this class was built
		/// with; each such function carries two labels, and every pair used here (1564/1563,
		/// 1562/1561, 1560/1559, 1558/1557, 1556/1555, 1554/1553) has a case below, while any other
		/// label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
			Flowable fl = null;
			switch (label) {
				case (1563): fl = Compound.nil;
				break;
				// Applies Segment to a one-element list holding the ParametersList value.
				case (1564): fl = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ParametersList).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
				case (1561): fl = this.ExpandAssignment(env, globals);
				break;
				// Tests whether the left side's ContextClassification equals AmbiguousName; step 1
				// (ReduceTrueBranch) retries against ExpressionName when that is false, so the
				// result is true if either holds, and it then picks 1558/1557 and finally
				// 1560/1559.
				case (1562): fl = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(MUtils.theexecuting(new Compound(SymbolCatalog.ContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil)), null
					, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).flatmap(new ifinternalfunction(1558, 1557, this, env, globals)).flatmap(new ifinternalfunction(1560, 1559, this, env, globals));
				break;
				case (1559): fl = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AppendNames).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
				// Same array-type segment as the second case of ExpandAssignment: the type handle
				// for ArrayTildeName paired with Name.
				case (1560): fl = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(InteropConstants.ArrayTildeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null
					, globals);
				break;
				// The alternative to ExpandDefineForm is the constant FALSE, so the next branch in
				// the 1562 chain is chosen by that false value.
				case (1557): fl = Globals.FALSE;
				break;
				case (1558): fl = this.ExpandDefineForm(env, globals);
				break;
				case (1555): fl = Compound.nil;
				break;
				// Picks 1554 or 1553 by whether Classification equals TypeName; used only from
				// ExpandSetup, which discards the value and keeps the side effect on the left
				// side.
				case (1556): fl = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.Classification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1554, 1553, this, env, globals));
				break;
				// Sets the left side's context classification to AmbiguousName; 1554 below sets it
				// to TypeName instead.
				case (1553): fl = MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(env.lookupVariable(SymbolCatalog.AmbiguousName).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
				case (1554): fl = MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil), null, globals);
				break;
			}
			;
			return fl;
		}
		/// <summary>
		/// Builds one call: the handler picked from ContextClassification, applied to the
		/// definition chain's result appended to the parameter chain's result.
		/// </summary>
		public Flowable ExpandCondition(Environment env, Globals globals) {
			Flowable handler = this.SelectKeywordHandler(env, globals);
			// ExpandDefinition yields TRUE only for a VjNamesReference left side, and that boolean
			// chooses between label 1562 and ExpandAssignment (1561).
			Flowable definitions = this.ExpandDefinition(env, globals).flatmap(new ifinternalfunction(1562, 1561, this, env, globals));
			// Step 3 (ReduceFalseBranch) turns a false answer here into a second test against
			// ConstructorName, so the parameters segment (1564) is chosen when
			// ContextClassification is MethodName or ConstructorName, and nil (1563) otherwise.
			Flowable test = env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals);
			return handler.apply(definitions.cross(Compound.appendFunc, test.flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals })).flatmap(new ifinternalfunction(1564, 1563, this, env, globals)).cross(Compound.appendFunc, Compound.nil)), null
				, globals);
		}
		public ListOperatorAtom(int cid, Environment env, Globals globals):base(env){
			this.closureid = cid;
		}
		/// <summary>
		/// If the arguments do not fit the closure id, the fallback depends on exp: CallXOperator
		/// gives the empty stream, any other SymbolAtom is returned as is, and anything else
		/// throws; a null exp gives the message "Out of the language".
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable retval = null;
			Flowable aux = null;
			switch (this.closureid) {
				// Ids 0, 1 and 3 take no arguments; PairFrame.nil supplies the empty frame that is
				// adjoined before expanding.
				case (3): if (args == Compound.nil) {
						aux = PairFrame.nil;
						retval = this.ExpandCondition(this.env.adjoin((Frame)aux.getHead()), globals);
 } else aux = KStream.theEmptyStream; ;
				break;
				case (2):
					// For id 2, a call with exactly one argument, e.g. (x), binds Classification
					// to x; nil or (x y) yields the empty stream and falls through to the exp
					// check below.
					aux = this.BindSingleArgument(args, this.env, globals);
						if (aux != KStream.theEmptyStream) retval = this.ExpandSetup(this.env.adjoin((Frame)aux.getHead()), globals);
 ;
				break;
				case (1): if (args == Compound.nil) {
						aux = PairFrame.nil;
						retval = this.ExpandRecursiveCall(this.env.adjoin((Frame)aux.getHead()), globals);
 } else aux = KStream.theEmptyStream; ;
				break;
				case (0): if (args == Compound.nil) {
						aux = PairFrame.nil;
						retval = this.ExpandTailCall(this.env.adjoin((Frame)aux.getHead()), globals);
 } else aux = KStream.theEmptyStream; ;
				break;
			}
			;
			if (aux == KStream.theEmptyStream) if (exp == SymbolCatalog.CallXOperator) retval = KStream.theEmptyStream; else if (exp is SymbolAtom) retval = exp; else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return retval;
		}
		/// <summary>
		/// Entry point for GenericInternalFunction steps; state is always the pair {env, globals}
		/// packed where the step was created, and the label selects which reduction runs on the
		/// value passed along the chain.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable fl = null;
			Environment envt = (Environment)state[0];
			Globals globals = (Globals)state[1];
			switch (label) {
				case(0):fl = this.TestNotFalse(arg, envt, globals);
				break;
				case(1):fl= this.ReduceTrueBranch(arg, envt, globals);
				break;
				case(2):fl= this.TestConstantFalse(arg, envt, globals);
				break;
				case(3):fl= this.ReduceFalseBranch(arg, envt, globals);
				break;
			}
			;
			return fl;
		}
		/// <summary>
		/// Second stage of "MethodName or ConstructorName": a non-false value passes through
		/// unchanged, while FALSE triggers the ConstructorName comparison, whose result step 2
		/// checks.
		/// </summary>
		public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
			// Each reduction step requires a constant value; a symbolic one cannot pick a branch
			// and raises an error.
			if ( arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) {
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ConstructorName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			}
			else return arg;
		}
		/// <summary>
		/// Returns TRUE when the left side's head is of type VjNamesReference, otherwise FALSE.
		/// KeepFrame never returns the empty stream, so every other input ends in its FALSE branch,
		/// and the adjoined environment stays local to this method.
		/// </summary>
		public Flowable ExpandDefinition(Environment env, Globals globals) {
			Sexp cond = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable ex = null;
			Frame cframe = PairFrame.nil;
			if ((ex = this.MatchTypeFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.TRUE;
			}
			else if ((ex = this.KeepFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		/// <summary>
		/// Succeeds with the unchanged frame when the expression has type VjNamesReference and
		/// fails with the empty stream otherwise.
		/// </summary>
		public Flowable MatchTypeFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals)) return KStream.theEmptyStream; else return cframe;
		}
		/// <summary>
		/// Second stage of the AmbiguousName-or-ExpressionName test used by label 1562: FALSE
		/// triggers the ExpressionName comparison on the left side.
		/// </summary>
		public Flowable ReduceTrueBranch(Sexp arg, Environment env, Globals globals) {
			if ( arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) {
				return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(MUtils.theexecuting(new Compound(SymbolCatalog.ContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExpressionName).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			}
			else return arg;
		}
		/// <summary>
		/// Final step of its chain: rejects symbolic values and otherwise passes the constant
		/// through, FALSE included.
		/// </summary>
		public Flowable TestNotFalse(Sexp arg, Environment env, Globals globals) {
			if ( arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) return Globals.FALSE; else return arg;
		}
		public Flowable TestConstantFalse(Sexp arg, Environment env, Globals globals) {
			if ( arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE) return Globals.FALSE; else return arg;
		}
		/// <summary>
		/// Returns TRUE when the left side's type symbol has the DollarArray functor with exactly
		/// two arguments, and FALSE for anything else.
		/// </summary>
		public Flowable ExpandDefineForm(Environment env, Globals globals) {
			Sexp cond = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable ex = null;
			Frame cframe = PairFrame.nil;
			if ((ex = this.MatchSequenceFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.TRUE;
			}
			else if ((ex = this.KeepBindingFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable KeepBindingFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		/// <summary>
		/// Matches only when the expression has the DollarArray functor, then checks its argument
		/// list (the cdr) in MatchPairFrame.
		/// </summary>
		public Flowable MatchSequenceFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null) return this.MatchPairFrame(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly two elements, e.g. the arguments of a two-argument DollarArray term; one
		/// or three elements give the empty stream. No bindings are added.
		/// </summary>
		public Flowable MatchPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp.Length() == 2) {
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds a Segment from a handle and Name, trying three cases in order on the left side's
		/// type symbol; KeepElseFrame always matches, so the final FALSE follows only if it returns
		/// the empty stream.
		/// </summary>
		public Flowable ExpandAssignment(Environment env, Globals globals) {
			Sexp cond = env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(env.lookupVariable(SymbolCatalog.LeftSide).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable ex = null;
			Frame cframe = PairFrame.nil;
			// A VjNamesReference type is bound as ExpType, and its GetHandle result becomes the
			// first Segment argument.
			if ((ex = this.BindIdentifierFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.Segment).apply(MUtils.theexecuting(new Compound(SymbolCatalog.GetHandle, Compound.nil), env.lookupVariable(SymbolCatalog.ExpType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null
					, globals);
			}
			else if ((ex = this.MatchBodyFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StGetTypeHandle).apply(InteropConstants.ArrayTildeName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null
					, globals);
			}
			else if ((ex = this.KeepElseFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.Segment).apply(InteropConstants.Zero.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null
					, globals);
			}
			else return Globals.FALSE;
		}
		public Flowable KeepElseFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		public Flowable MatchBodyFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarArray)) != null) return this.MatchTwoElementFrame(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;
		}
		public Flowable MatchTwoElementFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ( exp.Length() == 2) {
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unlike MatchTypeFrame, a match also binds ExpType to the expression so the caller can
		/// read it after adjoining the frame.
		/// </summary>
		public Flowable BindIdentifierFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !AMHelper.isType(SymbolCatalog.VjNamesReference, expr, env, globals)) return KStream.theEmptyStream; else {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpType, (Flowable)expr));
				return cframe;
			}
		}
		/// <summary>
		/// Maps the context classification to a handle function: PackageName, TypeName,
		/// ExpressionName, MethodName, ConstructorName and AmbiguousName are checked in that order,
		/// and no match returns FALSE.
		/// </summary>
		public Flowable SelectKeywordHandler(Environment env, Globals globals) {
			Sexp pattern = env.lookupVariable(SymbolCatalog.ContextClassification).getHead();
			Flowable ex = null;
			Frame cframe = PairFrame.nil;
			if ((ex = this.MatchLetKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetPackageHandle);
			}
			else if ((ex = this.MatchWhenKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetTypeHandle);
			}
			else if ((ex = this.MatchDefineKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetVarHandle);
			}
			else if ((ex = this.MatchDoKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetMethodHandle);
			}
			else if ((ex = this.MatchThenKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetConstructorHandle);
			}
			else if ((ex = this.MatchElseKeyword(pattern, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return env.lookupVariable(SymbolCatalog.StGetAmbiguousHandle);
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Each keyword matcher accepts the bare symbol or a typed expression whose inner
		/// expression equals it, and binds nothing.
		/// </summary>
		public Flowable MatchElseKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.AmbiguousName))  if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.AmbiguousName)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchThenKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.ConstructorName)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.ConstructorName)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchDoKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.MethodName)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.MethodName)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchDefineKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.ExpressionName)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.ExpressionName)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchWhenKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.TypeName)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.TypeName)) return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable MatchLetKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !expr.equalp(SymbolCatalog.PackageName)) if (!expr.typedExpressionp() || !expr.getExpression().equalp(SymbolCatalog.PackageName)) return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Binds Classification to the sole element of a one-element list, and returns the empty
		/// stream for nil or a longer list.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frms = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frms = frms.addBinding(new Binding(SymbolCatalog.Classification, (Flowable)exp.car));
				return frms;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Updates the left side's classification, then stores Classification as
		/// ContextClassification.
		/// </summary>
		public Flowable ExpandSetup(Environment env, Globals globals) {
			// forceAllSolutions runs the whole chain now; its value is discarded, so only the
			// SetContextClassification call on the left side counts, and only when the left side
			// is a VjReference.
			this.SelectTypeClause(env, globals).flatmap(new ifinternalfunction(1556, 1555, this, env, globals)).forceAllSolutions();
			// The value of setVariable is what apply returns for id 2.
			return env.setVariable(SymbolCatalog.ContextClassification, env.lookupVariable(SymbolCatalog.Classification));
		}
		public Flowable SelectTypeClause(Environment env, Globals globals) {
			Sexp cond = env.lookupVariable(SymbolCatalog.LeftSide).getHead();
			Flowable ex = null;
			Frame cframe = PairFrame.nil;
			if ((ex = this.MatchTypeTrue(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.TRUE;
			}
			else if ((ex = this.KeepFalseFrame(cond, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)ex.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable KeepFalseFrame(Sexp expr, Frame cframe, Environment env, Globals globals) => cframe;
		/// <summary>
		/// Like MatchTypeFrame but checks VjReference rather than VjNamesReference.
		/// </summary>
		public Flowable MatchTypeTrue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ( !AMHelper.isType(SymbolCatalog.VjReference, expr, env, globals)) return KStream.theEmptyStream; else return cframe;
		}
		/// <summary>
		/// Applies DollarDot to a clone of the left side and Name.
		/// </summary>
		public Flowable ExpandRecursiveCall(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.DollarDot).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Clone, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(
			SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil)), null, globals);
		/// <summary>
		/// Applies StringAppend to three parts: the left side's AppendNames result, the Dot
		/// constant, and Name.
		/// </summary>
		public Flowable ExpandTailCall(Environment env, Globals globals) => env.lookupVariable(SymbolCatalog.StringAppend).apply(MUtils.theexecuting(new Compound(SymbolCatalog.AppendNames, Compound.nil), env.lookupVariable(SymbolCatalog.LeftSide)).apply(Compound.nil, null, globals).cross(Compound.consFunc, InteropConstants.Dot.cross(Compound.consFunc, env.lookupVariable(
			SymbolCatalog.Name).cross(Compound.consFunc, Compound.nil))), null, globals);
	}
}
