/*
 * Evaluates query steps against an Environment, either as chains of short-circuit alternatives or
 * as statements forced with forceAllSolutions for their effects. In each DelayIf helper, a value
 * other than false ends the chain. A false value evaluates the next expression and passes its
 * answer to a GenericInternalFunction continuation. RunInitialQueries,
 * InitializeRuntimeEnvironment and ProcessQueryAndSetResult force earlier statements in order and
 * return the stream of a final setVariable. TryMatchHead sends the head of CurrentMethod through
 * ExpandCompound, ExpandSegments and ExpandFirstElement2, which split a list into a prefix segment
 * bound to S1, one element bound to CurrentClass and a remainder.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	
	
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Handles one alternative's value. A value other than false is returned as the chain's
		/// result; false evaluates (&gt; (segment-length InnerClassStack) NestingLimit) and passes
		/// its answer on through flatmap.
		/// </summary>
		public Flowable DelayIfFalse(Sexp arg, Environment env, Globals globals)
		{
			// Only constant values can be tested; a value that is still symbolic aborts evaluation
			// with an exception instead of choosing a branch.
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Keywords.NestingLimit.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 62, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Last alternative of a chain: its value, false or not, is the result, and nothing further
		/// is evaluated.
		/// </summary>
		public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// On false, looks up IsStaticMethod, lets ifinternalfunction branch on it, then passes the
		/// branch's answer to the continuation, in that order.
		/// </summary>
		public Flowable DelayIfFalseNested(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsStaticMethodSymbol).flatmap(new ifinternalfunction(374, 373, this, env, globals)).flatmap(new GenericInternalFunction(this, 60, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// On false, asks whether Ppname is an empty segment and lets ifinternalfunction choose on
		/// that answer before the continuation runs.
		/// </summary>
		public Flowable DelayIfFalseSecond(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PpnameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(372, 371, this, env, globals)).flatmap(new GenericInternalFunction(this, 59, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Same last-alternative role as ReduceToFalse.
		/// </summary>
		public Flowable ReduceFalseOnly(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// The two IsStaticMethod conditionals are forced to completion first and their answers
		/// dropped, so only their effects on env count, and those effects happen before
		/// InstanceBlocks is read.
		/// </summary>
		public Flowable RunInitialQueries(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.IsStaticMethodSymbol).flatmap(new ifinternalfunction(368, 367, this, env, globals)).flatmap(new ifinternalfunction(370, 369, this, env, globals)).forceAllSolutions();
			// appendFunc splices, so the segment's items are those of (to-expression
			// ConstructorParams) followed by those of the current InstanceBlocks. For example, (p)
			// and (b1 b2) give a segment of (p b1 b2), which replaces InstanceBlocks.
			return env.setVariable(SymbolCatalog.InstanceBlocksSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.ToExpressionSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.InstanceBlocksSymbol).cross(Compound.appendFunc, Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Each step is forced in order because later expressions read variables that earlier ones
		/// set; the final setVariable stream goes back to the caller unforced.
		/// </summary>
		public Flowable InitializeRuntimeEnvironment(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.PropertyTypeSymbol, Compound.nil)).forceAllSolutions();
			// EnclosureInConstructor is already true when the is-null branch below is evaluated.
			env.setVariable(SymbolCatalog.EnclosureInConstructorSymbol, Globals.TRUE).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(env.lookupVariable(SymbolCatalog.EnclosingInstanceTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(364, 363, this, env, globals)).forceAllSolutions();
			// Inserts into ConstructorParams a parameter built by $param from ($id
			// EnclosingInstanceType) and EnclosingInstanceName, wrapped by Arrow.
			env.lookupVariable(SymbolCatalog.InsertParamSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.DollarParamSymbol).apply(env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(env.lookupVariable(SymbolCatalog.EnclosingInstanceTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Keywords.EnclosingInstanceName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// PropertyType is assigned and classified first, so the arrow type built after it reads
			// the updated value; the segment holds the property alone (the set! and the message are
			// statements: their answers, ($id T) and type-name, were spliced into the class as
			// members); the getter returns EnclosingInstanceName.
			env.setVariable(SymbolCatalog.PropertyTypeSymbol, env.lookupVariable(SymbolCatalog.DollarIdSymbol).apply(env.lookupVariable(SymbolCatalog.EnclosingInstanceTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.PropertyTypeSymbol)).apply(env.lookupVariable(SymbolCatalog.TypeNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// The BNeedsBasecall branch's answer is spliced with appendFunc, so it can add zero or
			// more items between the %public modifiers and PropertyTail. The getter body reads
			// inside out: %id of EnclosingInstanceName, inside %return, inside %seq, inside
			// %get-property.
			return env.setVariable(SymbolCatalog.EnclosingInstanceMethodSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.PercentPropertySymbol).apply(env.lookupVariable(SymbolCatalog.PercentPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.BNeedsBasecallSymbol).flatmap(new ifinternalfunction(366, 365, this, env, globals)).cross(Compound.appendFunc, Keywords.PropertyTail.cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.PropertyTypeSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentArgsSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PercentGetPropertySymbol).apply(env.lookupVariable(SymbolCatalog.PercentSeqSymbol).apply(env.lookupVariable(SymbolCatalog.PercentReturnSymbol).apply(env.lookupVariable(SymbolCatalog.PercentIdSymbol).apply(Keywords.EnclosingInstanceName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		/// <summary>
		/// Same comparison as DelayIfFalse, followed by a different continuation.
		/// </summary>
		public Flowable DelayIfFalseThird(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return env.lookupVariable(SymbolCatalog.GreaterThanSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentLengthSymbol).apply(env.lookupVariable(SymbolCatalog.InnerClassStackSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Keywords.NestingLimit.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 57, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		public Flowable ReduceToFalseThird(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// TryMatchHead is forced only for its effects. Its answer, Globals.FALSE when nothing
		/// matches, is ignored, and Modifiers is set to a segment of ($public) either way.
		/// </summary>
		public Flowable ProcessQueryAndSetResult(Environment env, Globals globals)
		{
			TryMatchHead(env, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.ModifiersSymbol, env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.DollarPublicSymbol).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		
		public Flowable TryMatchHead(Environment env, Globals globals)
		{
			// Only the head of CurrentMethod's value is matched.
			Sexp sexp = env.lookupVariable(SymbolCatalog.CurrentMethodSymbol).getHead();
			Flowable aflowable = null;
			// Matching starts from an empty frame, so every binding in a result comes from the
			// expansion itself.
			Frame frame = PairFrame.nil;
			if ((aflowable = ExpandCompound(sexp, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first solution frame is used. Its bindings are added to env and
				// RecordSuccess runs with them in scope; later solutions are never examined.
				return RecordSuccess(env.adjoin((Frame) (object) aflowable.getHead()), globals);
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Calls insert-local-class on the CurrentMethod object with a segment of Name followed by
		/// (to-call-param ConstructorParams), and sets IsLocalClass only after that call has been
		/// forced.
		/// </summary>
		public Flowable RecordSuccess(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolCatalog.InsertLocalClassSymbol, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentMethodSymbol)).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ToCallParamSymbol).apply(env.lookupVariable(SymbolCatalog.ConstructorParamsSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.IsLocalClassSymbol, Globals.TRUE);
		}
		
		public Flowable ExpandCompound(Sexp sexp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeCheckExpression means no match and gives the empty stream.
			if ((sexp = WfeHelper.wfeCheckExpression(sexp)) != null)
			{
				Compound exp = (Compound) sexp;
				// The same list is passed as segment start and current position, so S1 begins
				// empty.
				return ExpandSegments(exp, exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tries splits of exp into a prefix S1 and a following element, shortest prefix first. For
		/// (a b c): S1 is empty with a next, then (a) with b, then (a b) with c. The first split
		/// that yields solutions is returned interleaved with a promise.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable eval0 = null;
			// ca spans from iseg to the current exp and is moved forward by setEnd after each cdr.
			SegmentAtom ca = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, ca));
			for (; exp != Compound.nil; exp = exp.cdr, ca.setEnd(exp))
			{
				if ((eval0 = ExpandFirstElement2(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The promise captures the current position, iseg and cframe0, the frame from
					// before S1 was bound.
					return eval0.interleave(new GenericPromise(this, 56, new object[]{exp, iseg, cframe0, env, globals}));
				}
			}
			// When the loop ends, exp is nil, so this call returns the empty stream.
			return ExpandFirstElement2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds CurrentClass to the next element and passes the remainder to BindRemainingArgs as
		/// both start and position; an empty list has no element and yields the empty stream.
		/// </summary>
		public Flowable ExpandFirstElement2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CurrentClassSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainingArgs(exp, exp, cframe, env, globals);
		}
	}
}
