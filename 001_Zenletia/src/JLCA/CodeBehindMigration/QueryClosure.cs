/*
 * Implements one script-level closure whose apply dispatches on a numeric id to four behaviours,
 * each matching the argument list against a pattern, binding the matched parts into a frame, and
 * evaluating a template in the closure environment extended with that frame. Id 0 resets the
 * namespace, the class name and three segment-valued placeholders. Id 1 appends a statement to the
 * field declarations, and id 2 appends a method declaration and a generated event registration to
 * the method and initialization placeholders. Ids 1 and 2 build on the current placeholder values
 * that id 0 resets, while id 3 hands a method built from a name and a body to AddCode. A failed
 * match returns the call symbol, an empty stream or an exception.
 */
using System;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

namespace Zenletia.JLCA.CodeBehindMigration
{
	/// <summary>
	/// Also serves as the DelayedCallInterface target for the promises and stream functions it
	/// creates, which come back through call with a label and a saved state array.
	/// </summary>
	public class QueryClosure
		: sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which branch of apply runs; only the constructor sets it.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each method receives globals again from its caller.
		/// </summary>
		public QueryClosure(int cid, environments.Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		#region cdecl-methods
		/// <summary>
		/// Matches a two-element argument list, binding the first element to MethodNameSymbol and
		/// the second to BodySymbol in a fresh frame. Any other length yields the empty stream,
		/// which apply treats as no match. For args (a b) the frame holds MethodNameSymbol=a and
		/// BodySymbol=b.
		/// </summary>
		public evaluator.streams.Flowable BindPairArguments(sexpressions.compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.MethodNameSymbol, ((evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;

				cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.BodySymbol, ((evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;

				return cframe;
			}
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds a method node from constructors looked up in env and passes it as the single
		/// argument to AddCode. The MethodKeyword call gets, in order: the bound method name, a
		/// Void node, an Args node holding two Variable nodes (each a ByVal node, a Var of a name
		/// literal and an Id of a type literal: sender name with object type, then event arg name
		/// with event args type), an EmbeddedComments node, the bound body, and a Private node.
		/// Each cross with consFunc prepends one item to a list ending at nil.
		/// </summary>
		public evaluator.streams.Flowable RunQuery(environments.Environment env, Globals globals)
		{
			return env.lookupVariable(CodeBehindSymbols.AddCode).apply(env.lookupVariable(CodeBehindSymbols.MethodKeyword).apply(env.lookupVariable(CodeBehindSymbols.MethodNameSymbol).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VoidKeyword).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.ArgsKeyword).apply(env.lookupVariable(CodeBehindSymbols.VariableKeyword).apply(env.lookupVariable(CodeBehindSymbols.ByValKeyword).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VarKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.SenderName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.ObjectTypeName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil))), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VariableKeyword).apply(env.lookupVariable(CodeBehindSymbols.ByValKeyword).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.VarKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.EventArgName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.EventArgsTypeName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil))), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.EmbeddedComments).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.BodySymbol).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.PrivateModifier).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)))))), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument and matches it as a MethodKeyword form; an empty list or
		/// two or more arguments give the empty stream.
		/// </summary>
		public evaluator.streams.Flowable ProcessSingleArgument(sexpressions.compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame cframe = PairFrame.nil;
			if (exp != sexpressions.compounds.Compound.nil && exp.cdr == sexpressions.compounds.Compound.nil)
				return ParseFunctorArguments(exp.car, cframe, env, globals);
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		public evaluator.streams.Flowable ParseFunctorArguments(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			object exp_r;
			// The WfeHelper check yields null when exp is not a form headed by MethodKeyword;
			// otherwise the tail of its result, the arguments of that form, goes on to
			// BindHeadArgument with the same frame.
			if ((exp_r = WfeHelper.wfeFunctorCheckExpression(exp, (sexpressions.Sexp)CodeBehindSymbols.MethodKeyword)) != null)
				return BindHeadArgument(((sexpressions.compounds.Compound)exp_r).cdr, cframe, env, globals);
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds NameSymbol to the first argument of the form and passes the remaining arguments to
		/// BindSegment; a form with no arguments fails with the empty stream. For (method n p q),
		/// NameSymbol=n and Rest covers (p q).
		/// </summary>
		public evaluator.streams.Flowable BindHeadArgument(sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp != sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.NameSymbol, ((evaluator.streams.Flowable)exp.car)));
				exp = exp.cdr;
			}
			else
				return evaluator.streams.KStream.theEmptyStream;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list, so Rest may be empty;
		/// this step never fails.
		/// </summary>
		public evaluator.streams.Flowable BindSegment(sexpressions.compounds.Compound exp, sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.Rest, new SegmentAtom(exp, (sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Runs once NameSymbol and Rest are bound, in three ordered steps: append a MethodKeyword
		/// node to MethodDeclarationsPlaceholder, define EventRegistration, then append that
		/// registration to InitializationsPlaceholder. The first two results are forced so that
		/// their assignments take effect before a later step reads the variables; the third is
		/// returned to the caller unforced.
		/// </summary>
		public evaluator.streams.Flowable AssertRule(environments.Environment env, Globals globals)
		{
			// Segment applied to the old declarations appended with a one-item list rebuilds the
			// placeholder with the new method at its end; appendFunc splices the items of Rest in
			// after the name.
			env.setVariable(CodeBehindSymbols.MethodDeclarationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply(env.lookupVariable(CodeBehindSymbols.MethodDeclarationsPlaceholder).cross((InternalFunction)sexpressions.compounds.Compound.appendFunc, env.lookupVariable(CodeBehindSymbols.MethodKeyword).apply(env.lookupVariable(CodeBehindSymbols.NameSymbol).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.Rest).cross((InternalFunction)sexpressions.compounds.Compound.appendFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

			((sexpressions.Sexp)env.defineVariable(CodeBehindSymbols.EventRegistration, env.lookupVariable(CodeBehindSymbols.PlusAssignOperator).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.ThisKeyword).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, MatchQuery(env, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, ((sexpressions.Sexp)CodeBehindLiterals.BodyName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.NewKeyword).apply(env.lookupVariable(CodeBehindSymbols.CallKeyword).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(env.lookupVariable(CodeBehindSymbols.GetSupportClassName).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, ((sexpressions.Sexp)CodeBehindLiterals.EventHandlerTypeName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.ParamKeyword).apply(env.lookupVariable(CodeBehindSymbols.DotOperator).apply(env.lookupVariable(CodeBehindSymbols.IdKeyword).apply(((sexpressions.Sexp)CodeBehindLiterals.ThisKeyword).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.NameSymbol).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

			// EventRegistration, read here, is a PlusAssign node whose left side is
			// Dot(Dot(Id(this literal), MatchQuery result), BodyName literal) and whose right side
			// is New(Call(Dot(Id(support class name), EventHandlerTypeName literal),
			// Param(Dot(Id(this literal), name)))). Its define was forced above so this lookup
			// finds it.
			return env.setVariable(CodeBehindSymbols.InitializationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply(env.lookupVariable(CodeBehindSymbols.InitializationsPlaceholder).cross((InternalFunction)sexpressions.compounds.Compound.appendFunc, env.lookupVariable(CodeBehindSymbols.EventRegistration).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Derives the member named in the event registration from the head of the value of
		/// NameSymbol. A string whose characters end with the five literals checked by
		/// MatchFivePartForm yields StringTypeSymbol applied to the characters before them; any
		/// other value is bound to XSymbol and returned as is. Only the first solution of each
		/// match is used.
		/// </summary>
		public evaluator.streams.Flowable MatchQuery(environments.Environment env, Globals globals)
		{
			evaluator.streams.Flowable cframe = null;
			sexpressions.Sexp exp1 = env.lookupVariable(CodeBehindSymbols.NameSymbol).getHead();
			environments.Frame iframe = PairFrame.nil;

			if ((cframe = ReadStringPattern(exp1, iframe, env, globals)) != evaluator.streams.KStream.theEmptyStream)
			{
				// Extends a local env with the first matching frame, so OriginalMethodName is
				// visible only to the template below.
				env = env.adjoin((environments.Frame)(object)cframe.getHead());
				return env.lookupVariable(CodeBehindSymbols.StringTypeSymbol).apply(env.lookupVariable(CodeBehindSymbols.OriginalMethodName).cross((InternalFunction)sexpressions.compounds.Compound.appendFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals);
			}
			else if ((cframe = BindValue(exp1, PairFrame.nil, env, globals)) != evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((environments.Frame)(object)cframe.getHead());
				// Returns the name value unchanged.
				return env.lookupVariable(CodeBehindSymbols.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Binds XSymbol to expr in the given frame with no test, so any value matches.
		/// </summary>
		public evaluator.streams.Flowable BindValue(sexpressions.Sexp expr, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.XSymbol, (evaluator.streams.Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Only a StringAtom is matched, after conversion to a list of character atoms; other
		/// values give the empty stream, and MatchQuery then moves on to BindValue.
		/// </summary>
		public evaluator.streams.Flowable ReadStringPattern(sexpressions.Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp is sexpressions.atoms.StringAtom)
				return MatchCharList(((sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		public evaluator.streams.Flowable MatchCharList(sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches for a split of a character list into a prefix, bound as OriginalMethodName, and
		/// a tail that MatchFivePartForm accepts. iseg marks the list start and exp the split being
		/// tried; rest is a single SegmentAtom whose end moves forward with exp, so the binding
		/// spans iseg up to the current split. On the first match it returns that frame interleaved
		/// with a promise that, once forced, resumes the search one element later through call
		/// label 0.
		/// </summary>
		public evaluator.streams.Flowable MatchSegmentSequence(sexpressions.compounds.Compound exp, sexpressions.compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			// Keeps the frame without OriginalMethodName so that a resumed search can bind it
			// afresh.
			environments.Frame iframe = cframe;
			evaluator.streams.Flowable rframe = null;
			SegmentAtom rest = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.OriginalMethodName, (evaluator.streams.Flowable)rest));

			// The loop body is the single if below. Example: for a seven-character list the tails
			// tried have lengths 7, 6, 5 and so on; only the split after two characters leaves a
			// five-element tail, so rest then spans those two characters.
			for (; exp != sexpressions.compounds.Compound.nil; exp = exp.cdr, rest.setEnd(exp))

				if ((rframe = MatchFivePartForm(exp, cframe, env, globals)) != evaluator.streams.KStream.theEmptyStream)
					return rframe.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { exp, iseg, iframe, env, globals }));

			// Tries the last split, where the tail is empty and the prefix is the whole list.
			return MatchFivePartForm(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only for a list of exactly five elements equal, in order, to the Underscore,
		/// LetterB, LetterO, LetterD and LetterY literals, and then returns the frame unchanged.
		/// The first mismatch, or any other length, gives the empty stream.
		/// </summary>
		public evaluator.streams.Flowable MatchFivePartForm(sexpressions.compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
		{
			if (exp.Length() == 5)
			{
				if (!(exp.car.equalp((sexpressions.Sexp)CodeBehindLiterals.Underscore)))
					return evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;

				if (!(exp.car.equalp((sexpressions.Sexp)CodeBehindLiterals.LetterB)))
					return evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;

				if (!(exp.car.equalp((sexpressions.Sexp)CodeBehindLiterals.LetterO)))
					return evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;

				if (!(exp.car.equalp((sexpressions.Sexp)CodeBehindLiterals.LetterD)))
					return evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;

				if (!(exp.car.equalp((sexpressions.Sexp)CodeBehindLiterals.LetterY)))
					return evaluator.streams.KStream.theEmptyStream;

				exp = exp.cdr;

				return cframe;
			}
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to Statement; zero arguments or several give
		/// the empty stream.
		/// </summary>
		public evaluator.streams.Flowable BindSingleElement(sexpressions.compounds.Compound exp, environments.Environment env, Globals globals)
		{
			environments.Frame cframe = PairFrame.nil;
			if (exp != sexpressions.compounds.Compound.nil && exp.cdr == sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new environments.Binding(CodeBehindSymbols.Statement, ((evaluator.streams.Flowable)exp.car)));
				return cframe;
			}
			else
				return evaluator.streams.KStream.theEmptyStream;
		}
		public evaluator.streams.Flowable AddFact(environments.Environment env, Globals globals)
		{
			// Rebuilds FieldDeclarationsPlaceholder as a segment of its current items with
			// Statement added at the end, and returns the setVariable stream.
			return env.setVariable(CodeBehindSymbols.FieldDeclarationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply(env.lookupVariable(CodeBehindSymbols.FieldDeclarationsPlaceholder).cross((InternalFunction)sexpressions.compounds.Compound.appendFunc, env.lookupVariable(CodeBehindSymbols.Statement).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals));
		}
		/// <summary>
		/// Resets per-file state. GetNamespaceToCodeBehind computes the namespace from
		/// GetSimpObject of the current project and from CurrentMigFileName, and the class name
		/// copies CurrentFileName. The field, method and initialization placeholders become empty
		/// segments. The first four assignments are forced here; the last is returned for the
		/// caller to force.
		/// </summary>
		public evaluator.streams.Flowable InitializeDatabase(environments.Environment env, Globals globals)
		{
			env.setVariable(CodeBehindSymbols.NamespacePlaceholder, env.lookupVariable(CodeBehindSymbols.GetNamespaceToCodeBehind).apply(env.lookupVariable(CodeBehindSymbols.GetSimpObject).apply(env.lookupVariable(CodeBehindSymbols.GetProject).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil), null, globals).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, env.lookupVariable(CodeBehindSymbols.CurrentMigFileName).cross((InternalFunction)sexpressions.compounds.Compound.consFunc, (evaluator.streams.Flowable)sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();

			env.setVariable(CodeBehindSymbols.ClassNamePlaceholder, env.lookupVariable(CodeBehindSymbols.CurrentFileName)).forceAllSolutions();

			env.setVariable(CodeBehindSymbols.FieldDeclarationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();

			env.setVariable(CodeBehindSymbols.MethodDeclarationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();

			return env.setVariable(CodeBehindSymbols.InitializationsPlaceholder, env.lookupVariable(CodeBehindSymbols.Segment).apply((sexpressions.compounds.Compound)sexpressions.compounds.Compound.nil, null, globals));
		}
		#endregion
		/// <summary>
		/// Resumption entry for GenericPromise and GenericInternalFunction objects created in this
		/// class; label picks the work, and state holds the arguments saved when they were made.
		/// Any other label returns null.
		/// </summary>
		public override evaluator.streams.Flowable call(int label, object[] state, sexpressions.Sexp arg)
		{
			evaluator.streams.Flowable result = null;
			switch (label)
			{
			case 0:
				// Label 0 continues MatchSegmentSequence one element past the split saved in
				// state[0], with the original list start, the frame without OriginalMethodName,
				// env and globals.
				result = MatchSegmentSequence(((sexpressions.compounds.Compound)state[0]).cdr, (sexpressions.compounds.Compound)state[1], (environments.Frame)state[2], (environments.Environment)state[3], (Globals)state[4]);
				break;

			case 1:
				// Label 1 takes a matched frame from arg, extends this closure's env with it and
				// stores the result in the static InternalFunction.addjoinresult before running
				// AssertRule there; every call overwrites that field.
				InternalFunction.addjoinresult = env.adjoin((environments.Frame)(object)arg.getHead());
				result = AssertRule(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			return result;
		}
		#region override-method
		/// <summary>
		/// args is the evaluated argument list and exp the call expression, compared against
		/// CallXOperator. For ids 0 to 3 a pattern match produces cf; when that is not the empty
		/// stream, its first frame extends the closure's env and the matching action runs in that
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			evaluator.streams.Flowable res = null;
			evaluator.streams.Flowable cf = null;
			switch (closureid)
			{
			// Two arguments, a method name and a body, become a method passed to AddCode.
			case 3:
				cf = BindPairArguments(args, env, globals);
				if (cf != evaluator.streams.KStream.theEmptyStream)
					res = RunQuery(env.adjoin((environments.Frame)(object)cf.getHead()), globals);
				break;
			case 2:
				cf = ProcessSingleArgument(args, env, globals);
				// Under CallXOperator every frame of cf is processed lazily through flatmap and
				// call label 1; otherwise only the first frame is used.
				if (cf != evaluator.streams.KStream.theEmptyStream)
					if (exp != CodeBehindSymbols.CallXOperator)
						res = AssertRule(env.adjoin((environments.Frame)(object)cf.getHead()), globals);
					else
						res = cf.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { globals }));
				break;
			// One argument is added as a field statement.
			case 1:
				cf = BindSingleElement(args, env, globals);
				if (cf != evaluator.streams.KStream.theEmptyStream)
					res = AddFact(env.adjoin((environments.Frame)(object)cf.getHead()), globals);
				break;
			case 0:
				// Only an empty argument list matches; it resets the placeholders through
				// InitializeDatabase.
				if (args == sexpressions.compounds.Compound.nil)
				{
					cf = PairFrame.nil;
					res = InitializeDatabase(env.adjoin((environments.Frame)(object)cf.getHead()), globals);
				}
				else
					cf = evaluator.streams.KStream.theEmptyStream;
				break;
			}
			// When no pattern matched, CallXOperator yields no solutions, a SymbolAtom expression
			// is returned unevaluated, and anything else raises UnknownErrorException with the
			// expression text, or with a fixed message when exp is null. An id outside 0 to 3
			// leaves cf null, skips this and returns null.
			if (cf == evaluator.streams.KStream.theEmptyStream)
				if (exp == CodeBehindSymbols.CallXOperator)
					res = evaluator.streams.KStream.theEmptyStream;
				else if (exp is sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());

			return res;
		}
		#endregion
	}
}
