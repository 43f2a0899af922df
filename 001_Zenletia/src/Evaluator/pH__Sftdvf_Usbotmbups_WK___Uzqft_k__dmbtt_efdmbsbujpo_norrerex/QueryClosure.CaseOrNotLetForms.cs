/*
 * Runs a group of conditional steps over s-expression values. EvaluateConditionalForm,
 * EvaluateCaseForm, EvaluateOrForm and EvaluateNegationBranches each read a value from the
 * environment, try pattern matchers in order, and on the first match adjoin the matcher's frame to
 * env before building the result. A matcher fails by returning KStream.theEmptyStream, tested by
 * reference, and succeeds by returning a Frame: either the one passed in or one with a new
 * binding. ExpandFalseCase, SimplifyFalseCondition, EvaluateNotForm and SimplifyFalseArgument
 * share one guard: a symbolic argument throws UnknownErrorException, the exact Globals.FALSE
 * object takes a branch, and any other value comes back unchanged. Lazy results are continued with
 * flatmap through GenericInternalFunction or ifinternalfunction objects that capture env and
 * globals.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		
		/// <summary>
		/// Only the very object Globals.FALSE takes the expansion branch, because the test compares
		/// references; a different object that is equal to false is returned as is.
		/// </summary>
		public Flowable ExpandFalseCase(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (((object) arg) == ((object) Globals.FALSE))
			{
				// Calls the function bound to GreaterThanSymbol with two arguments: the
				// SegmentLengthSymbol function applied to the InnerClassStackSymbol value, and
				// Keywords.m7958. Each argument list is built by crossing values with consFunc
				// onto Compound.nil. The comparison's result then flows into a continuation that
				// captures env and globals.
				return (env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) Keywords.m7958).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 117, new Object[]{env, globals})));
			}
			else
			{
				return (((Sexp) arg));
			}
		}
		
		/// <summary>
		/// The FALSE branch returns the same object it tested, so once arg is known not to be
		/// symbolic the result is always arg itself. SimplifyFalseArgument has the same body.
		/// </summary>
		public Flowable SimplifyFalseCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (((object) arg) == ((object) Globals.FALSE))
			{
				return ((Flowable) Globals.FALSE);
			}
			else
			{
				return (((Sexp) arg));
			}
		}
		
		public Flowable ExecuteAllSolutions(Environment env, Globals globals)
		{
			// The second call must come after this one: forceAllSolutions drives the
			// InsertClassSymbol form, run against the CurrentClassSymbol value with ResultSymbol
			// as its argument, through every solution. Its return value is discarded.
			MUtils.theexecuting(new Compound((Sexp) SymbolCatalog.InsertClassSymbol, (Compound) Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol)).apply(env.lookupVariable(SymbolCatalog.ResultSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).forceAllSolutions();
			// The method's result is whatever the PercentTempBlockSymbol function returns when
			// called with an empty argument list.
			return (env.lookupVariable(SymbolCatalog.PercentTempBlockSymbol).apply((Compound) Compound.nil, (Flowable) null, globals));
		}
		
		public Flowable EvaluateConditionalForm(Environment env, Globals globals)
		{
			// The expression to dispatch on is the head of the ApplyAddHandlersInfoSymbol
			// function's result. That function is called with the FinalModifTranslatedBodySymbol
			// and AddHandlersInfoSymbol values as its two arguments.
			Sexp a = (((Sexp) env.lookupVariable(SymbolCatalog.ApplyAddHandlersInfoSymbol).apply(env.lookupVariable(SymbolCatalog.FinalModifTranslatedBodySymbol).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolCatalog.AddHandlersInfoSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).getHead()));
			Flowable street = null;
			// The PercentSeqSymbol form is tried first. When it matches, its arguments are bound
			// under DeclarationsSymbol.
			if (((object) (street = this.MatchLetClause(a, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				// env must be extended before the lookups below, so that the DeclarationsSymbol
				// lookup in the appended list sees the segment that MatchLetClause bound.
				env = env.adjoin((Frame) (object) street.getHead());
				// Calls the SegmentSymbol function on one argument, built by chaining appendFunc
				// so the pieces concatenate in source order and end with Compound.nil. The pieces
				// are: the EvaluateOrForm result passed through its continuations; InnerClasses;
				// the z19273 function's result; the emptiness checks on InstanceBlocks and on the
				// rest of InnerClassStack, each fed into ifinternalfunction branches;
				// EnumeratorBody; UserControlClass; EnclosingInstanceMethod; Declarations;
				// ClassExtraMethods; the StaticBlocks check; and PutCallbackMethod. Reordering the
				// chain reorders the output.
				return (env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(this.EvaluateOrForm(env, globals)
					.flatmap((InternalFunction) new GenericInternalFunction(this, 116, new Object[]{env, globals}))
					.flatmap((InternalFunction) new ifinternalfunction(522, 521, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.InnerClassesSymbol)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.z19273).apply((Compound) Compound.nil, (Flowable) null, globals)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)
					.flatmap((InternalFunction) new ifinternalfunction(524, 523, this, env, globals))
					.flatmap((InternalFunction) new ifinternalfunction(526, 525, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.EnumeratorBodySymbol)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)
					.flatmap((InternalFunction) new ifinternalfunction(528, 527, this, env, globals))
					.flatmap((InternalFunction) new ifinternalfunction(530, 529, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.UserControlClassSymbol)
					.flatmap((InternalFunction) new ifinternalfunction(534, 533, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.EnclosingInstanceMethodSymbol)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.DeclarationsSymbol)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.ClassExtraMethodsSymbol)
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.StaticBlocksSymbol).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals)
					.flatmap((InternalFunction) new ifinternalfunction(536, 535, this, env, globals))
					.flatmap((InternalFunction) new ifinternalfunction(538, 537, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, env.lookupVariable(SymbolCatalog.PutCallbackMethodSymbol)
					.flatmap((InternalFunction) new ifinternalfunction(540, 539, this, env, globals))
					.cross((InternalFunction) Compound.appendFunc, (Flowable) Compound.nil)))))))))))), (Flowable) null, globals));
			}
			else if (((object) (street = this.AddExpressionBinding(a, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				// AddExpressionBinding binds XSymbol to the whole expression a, so the lookup
				// below yields a itself when the PercentSeqSymbol form did not match.
				env = env.adjoin((Frame) (object) street.getHead());
				return (env.lookupVariable(SymbolCatalog.XSymbol));
			}
			else
			{
				return (((Flowable) Globals.FALSE));
			}
		}
		
		/// <summary>
		/// Ignores env and globals. It returns the result of cframe.addBinding, with no pattern
		/// test on expr.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) expr))));
		}
		
		public Flowable EvaluateCaseForm(Environment env, Globals globals)
		{
			// The dispatched expression is the head of the CallbackReturnSymbol value.
			Sexp expr = (((Sexp) env.lookupVariable(SymbolCatalog.CallbackReturnSymbol).getHead()));
			Flowable street = null;
			if (((object) (street = this.MatchFunctorForm(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				// Matched form: the result is PercentReturnSymbol applied to the result of
				// PercentIdSymbol on Keywords.z19285.
				return (env.lookupVariable(SymbolCatalog.PercentReturnSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(((Sexp) Keywords.z19285).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals));
			}
			else if (((object) (street = this.ForwardFrameOnMatch(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				// Fallback branch: ForwardFrameOnMatch hands back the empty frame unchanged, so
				// any expression that is not a bare DollarBooleanSymbol call reaches this return
				// of Keywords.m7970 through PercentReturnSymbol.
				return (env.lookupVariable(SymbolCatalog.PercentReturnSymbol).apply(((Sexp) Keywords.m7970).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals));
			}
			else
			{
				return (((Flowable) Globals.FALSE));
			}
		}
		
		/// <summary>
		/// Acts as the catch-all matcher: it accepts any expression and adds no bindings.
		/// </summary>
		public Flowable ForwardFrameOnMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) cframe));
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression yields a non-null compound when exp's functor is
		/// DollarBooleanSymbol. Its cdr, the argument list, then has to be empty.
		/// </summary>
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DollarBooleanSymbol)) != null)
			{
				return (((Flowable) this.CheckEmptyArguments(((Compound) (object) exp).cdr, cframe, env, globals)));
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// Succeeds only on the shared Compound.nil object. For example, a DollarBooleanSymbol call
		/// with no arguments matches, but one with an argument gets theEmptyStream.
		/// </summary>
		public Flowable CheckEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object) exp) == ((object) Compound.nil))
			{
				return (((Flowable) cframe));
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// Returns Globals.TRUE when the AwtIncludeGetModifierSymbol value's head is an EpairSymbol
		/// form with two arguments whose second argument equals TRUE. Every other shape yields
		/// Globals.FALSE.
		/// </summary>
		public Flowable EvaluateOrForm(Environment env, Globals globals)
		{
			Sexp expr = (((Sexp) env.lookupVariable(SymbolCatalog.AwtIncludeGetModifierSymbol).getHead()));
			Flowable street = null;
			if (((object) (street = this.MatchOrClause(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				return (((Flowable) Globals.TRUE));
			}
			else if (((object) (street = this.ForwardFrame(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				return (((Flowable) Globals.FALSE));
			}
			else
			{
				return (((Flowable) Globals.FALSE));
			}
		}
		
		/// <summary>
		/// Catch-all matcher: it accepts any expression and returns cframe unchanged.
		/// </summary>
		public Flowable ForwardFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) cframe));
		}
		
		/// <summary>
		/// Matches EpairSymbol forms. The argument list is passed to CheckTwoElementClause for the
		/// arity and value checks.
		/// </summary>
		public Flowable MatchOrClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.EpairSymbol)) != null)
			{
				return (((Flowable) this.CheckTwoElementClause(((Compound) (object) exp).cdr, cframe, env, globals)));
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// Worked example: for arguments (x TRUE), Length is 2, one cdr step moves to (TRUE), and
		/// its car passes equalp, so cframe is returned. For (TRUE x), the second element fails the
		/// test, and a single argument fails the length check.
		/// </summary>
		public Flowable CheckTwoElementClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				if (!exp.car.equalp((Sexp) Globals.TRUE))
				{
					return (((Flowable) KStream.theEmptyStream));
				}
				else
				{
					exp = exp.cdr;
					return (((Flowable) cframe));
				}
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// Always succeeds, whatever the number of arguments. The whole argument list is captured
		/// by AppendLetBinding.
		/// </summary>
		public Flowable ExtractLetBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) this.AppendLetBinding(exp, exp, cframe, env, globals)));
		}
		
		/// <summary>
		/// Wraps the entire argument list exp in a SegmentAtom ending at Compound.nil and binds it
		/// to DeclarationsSymbol in the frame that is returned.
		/// </summary>
		public Flowable AppendLetBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) (cframe = cframe.addBinding(new Binding(SymbolCatalog.DeclarationsSymbol, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil))))));
		}
		
		/// <summary>
		/// Unlike CheckTwoElementClause, this tests the first of the two arguments. For example,
		/// (TRUE x) matches and (x TRUE) does not.
		/// </summary>
		public Flowable CheckNegatedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (!((Sexp) exp.car).equalp((Sexp) Globals.TRUE))
				{
					return (((Flowable) KStream.theEmptyStream));
				}
				else
				{
					exp = exp.cdr;
					exp = exp.cdr;
					return (((Flowable) cframe));
				}
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// When arg is the Globals.FALSE object, the value comes from EvaluateNegationBranches,
		/// continued through a GenericInternalFunction that captures env and globals. Any other
		/// non-symbolic argument is returned as is.
		/// </summary>
		public Flowable EvaluateNotForm(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (((object) arg) == ((object) Globals.FALSE))
			{
				return (this.EvaluateNegationBranches(env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 115, new Object[]{env, globals})));
			}
			else
			{
				return (((Sexp) arg));
			}
		}
		
		public Flowable EvaluateNegationBranches(Environment env, Globals globals)
		{
			// Reads the same AwtIncludeGetModifierSymbol value as EvaluateOrForm. The two differ
			// only in which argument of the EpairSymbol form must equal TRUE.
			Sexp expr = (((Sexp) env.lookupVariable(SymbolCatalog.AwtIncludeGetModifierSymbol).getHead()));
			Flowable street = null;
			if (((object) (street = this.MatchNegationClause(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				return (((Flowable) Globals.TRUE));
			}
			else if (((object) (street = this.ForwardFrameUnchanged(expr, PairFrame.nil, env, globals))) != ((object) KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) (object) street.getHead());
				return (((Flowable) Globals.FALSE));
			}
			else
			{
				return (((Flowable) Globals.FALSE));
			}
		}
		
		/// <summary>
		/// Catch-all second matcher: it accepts any expression and returns cframe unchanged, so
		/// this path yields Globals.FALSE.
		/// </summary>
		public Flowable ForwardFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (((Flowable) cframe));
		}
		
		/// <summary>
		/// Matches EpairSymbol forms and delegates the arity and first-argument check to
		/// CheckNegatedClause.
		/// </summary>
		public Flowable MatchNegationClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.EpairSymbol)) != null)
			{
				return (((Flowable) this.CheckNegatedClause(((Compound) (object) exp).cdr, cframe, env, globals)));
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
		
		/// <summary>
		/// Same guard as SimplifyFalseCondition: a symbolic argument throws, and any other
		/// argument, including Globals.FALSE, comes back as the same object.
		/// </summary>
		public Flowable SimplifyFalseArgument(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (((object) arg) == ((object) Globals.FALSE))
			{
				return ((Flowable) Globals.FALSE);
			}
			else
			{
				return (((Sexp) arg));
			}
		}
		
		/// <summary>
		/// Matches forms whose functor is PercentSeqSymbol and turns their arguments into the
		/// DeclarationsSymbol binding. Any other expression gets theEmptyStream.
		/// </summary>
		public Flowable MatchLetClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.PercentSeqSymbol)) != null)
			{
				return (((Flowable) this.ExtractLetBindings(((Compound) (object) exp).cdr, cframe, env, globals)));
			}
			else
			{
				return (((Flowable) KStream.theEmptyStream));
			}
		}
	}
}
