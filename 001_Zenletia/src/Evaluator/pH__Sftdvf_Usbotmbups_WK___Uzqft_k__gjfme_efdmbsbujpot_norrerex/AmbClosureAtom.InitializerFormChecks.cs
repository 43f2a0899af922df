/*
 * Matches s-expression forms and returns streams of binding frames: the empty stream means no
 * match, and a Frame returned as the Flowable means one match. EvaluateCompound walks a list
 * position by position and binds the part already walked, while EvaluateListHead tests each
 * element for a FieldDeclSymbol form holding exactly a name, dimensions and an initializer. The
 * initializer must pass a type check, and further alternatives are deferred to a numbered
 * GenericPromise that is interleaved with the result. The other checks recognise DotSymbol,
 * IdSymbol, CallSymbol, NewSymbol, SuperSymbol and ThisSymbol forms by their functor, and
 * ReduceCondition turns a constant FALSE condition into an Inherits query on the current class.
 */
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gjfme_efdmbsbujpot_norrerex
{
	using JavaTypeNames = Zenletia.Evaluator.FieldDeclarations.JavaTypeNames;
	using SymbolRegistry = Zenletia.Evaluator.FieldDeclarations.SymbolRegistry;
	public partial class AmbClosureAtom : ClosureAtom
	{
		/// <summary>
		/// Always succeeds with one frame in which ElseSymbol is bound to the whole expression; env
		/// and globals are not used.
		/// </summary>
		public Flowable BindElseExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, (Flowable)expr));			
			return cframe;
		}
		
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Anything that is not a SegmentAtom fails with the empty stream instead of being
			// matched as a list.
			if ((exp) is SegmentAtom) return EvaluateCompound(((SegmentAtom)exp).segmentValue(), cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches for the first position in exp whose element matches as a field declaration, and
		/// returns that match interleaved with a promise that carries the position and the original
		/// frame.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame res = cframe;
			Flowable f = null;
			// cseg is shared by reference with the Step3Symbol binding, so the setEnd calls in the
			// loop change what frames built from this cframe see as the walked part.
			SegmentAtom cseg = new SegmentAtom(iseg, exp);			
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Step3Symbol, (Flowable)cseg));
			// The loop stops at the first position where EvaluateListHead gives a non-empty
			// stream, so later positions are reached only through the promise. The promise gets
			// res, the frame from before the Step3Symbol binding, so it can rebind the segment
			// itself. The number 60 and the slot order of data go together with the continuation
			// run for that number, so change them together.
			for ( ; exp!=Compound.nil; exp = exp.cdr, cseg.setEnd(exp)) if ((f=EvaluateListHead(exp, cframe, env, globals))!=KStream.theEmptyStream) { Flowable source = f; AmbClosureAtom me = this; int i = 60; object[] data = new object[5]; data[0] = exp; data[1] = iseg; data[2] = res; data[3] = env; data[4] = globals; return source.interleave(new GenericPromise(me, i, data)); }; 
			// Reached only when no position matched; exp is nil here, so this returns the empty
			// stream.
			return EvaluateListHead(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateListHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Each frame from the head check is passed on, through flatmap, to continuation 59
			// along with the rest of the list. For a nil list the result is the empty stream.
			if (exp!=Compound.nil) { Flowable source = CheckFunctorArguments(exp.car, cframe, env, globals); AmbClosureAtom me = this; int i = 59; object[] data = new object[3]; data[0] = exp.cdr; data[1] = env; data[2] = globals; return source.flatmap(new GenericInternalFunction(me, i, data)); } else return KStream.theEmptyStream;			
		}
		
		public Flowable BindCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindCompoundSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindCompoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Step4Symbol to a segment from exp to the end of the list and always succeeds;
			// iseg is not used.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step4Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));			
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp does not have FieldDeclSymbol as its
		/// functor, and otherwise a Compound whose cdr holds the arguments.
		/// </summary>
		public Flowable CheckFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.FieldDeclSymbol))!=null) return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		/// <summary>
		/// Needs exactly three arguments. For (fielddecl x 0 init), NameSymbol is bound to x,
		/// DimsSymbol to 0, and init then goes to EvaluateWithPromise. Two or four arguments give
		/// the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp!=Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, (Flowable)exp.car)); exp = exp.cdr; } else return KStream.theEmptyStream;
			if (exp!=Compound.nil) { cframe = cframe.addBinding(new Binding(SymbolRegistry.DimsSymbol, (Flowable)exp.car)); exp = exp.cdr; } else return KStream.theEmptyStream;
			// The cdr test rejects a fourth argument.
			if (exp!=Compound.nil&&exp.cdr==Compound.nil) return EvaluateWithPromise(exp.car, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		/// <summary>
		/// The type check gives at most one frame, and the promise adds alternatives for the same
		/// exp and frame.
		/// </summary>
		public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame res = cframe;
			Flowable f = null;
			f = CheckIsType(exp, cframe, env, globals);
			// interleave runs even when the type check failed, so the alternatives from promise 58
			// are still produced on an empty source.
			Flowable source = f; AmbClosureAtom me = this; int i = 58; object[] data = new object[4]; data[0] = exp; data[1] = res; data[2] = env; data[3] = globals; return source.interleave(new GenericPromise(me, i, data));			
		}
		
		/// <summary>
		/// These six wrappers only forward to CheckFifthForm through CheckTenthForm, keeping one
		/// entry name per form and promise pair.
		/// </summary>
		public Flowable CheckAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckFifthForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckAlternativeFormPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckSixthForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckSeventhForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckThirdFormPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckEighthForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckNinthForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckFourthFormPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckTenthForm(exp, cframe, env, globals);
		}
		
		public Flowable CheckIsType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the unchanged frame only when AMHelper.isType accepts exp as a
			// VjExpressionSymbol.
			if (!AMHelper.isType(SymbolRegistry.VjExpressionSymbol, exp, env, globals)) return KStream.theEmptyStream; else return cframe;			
		}
		
		public Flowable CheckFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a DotSymbol form and binds its arguments; the Id, Call and New checks below
			// follow the same shape.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.DotSymbol))!=null) return BindFifthFormTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable BindFifthFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFifthFormSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFifthFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Step1Symbol is bound to a segment covering every argument after the functor. The
			// Sixth, Seventh and Eighth forms bind the same symbol, so at most one of them can
			// feed a frame; iseg is ignored.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));			
		}
		
		public Flowable CheckSixthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.IdSymbol))!=null) return BindSixthFormTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable BindSixthFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSixthFormSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSixthFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));			
		}
		
		public Flowable CheckSeventhForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CallSymbol))!=null) return BindSeventhFormTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable BindSeventhFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSeventhFormSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSeventhFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));			
		}
		
		public Flowable CheckEighthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.NewSymbol))!=null) return BindEighthFormTail(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable BindEighthFormTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEighthFormSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindEighthFormSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.Step1Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));			
		}
		
		public Flowable CheckNinthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Like CheckTenthForm, this accepts only a bare SuperSymbol form with no arguments.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.SuperSymbol))!=null) return EndNinthForm(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable EndNinthForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any argument after the functor makes the match fail, and no binding is added.
			if (exp==Compound.nil) return cframe; else return KStream.theEmptyStream;			
		}
		
		public Flowable CheckTenthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.ThisSymbol))!=null) return EndTenthForm(((Compound)exp).cdr, cframe, env, globals); else return KStream.theEmptyStream;			
		}
		
		public Flowable EndTenthForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp==Compound.nil) return cframe; else return KStream.theEmptyStream;			
		}
		
		/// <summary>
		/// A symbolic condition throws UnknownErrorException. A non-FALSE constant is returned
		/// unchanged as the stream.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant"); 
			// For FALSE, the arguments are built as a stream list with cross and consFunc: the
			// handle of CurrentClassRefSymbol and the type handle of GenericServletClass. Inherits
			// is applied to that list, and each result is flatmapped through continuation 51 with
			// env and globals.
			if (arg==Globals.FALSE) { Flowable source = env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.GetHandleSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.CurrentClassRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.GetTypeHandleSymbol).apply(((Sexp)JavaTypeNames.GenericServletClass).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); AmbClosureAtom me = this; int i = 51; object[] data = new object[2]; data[0] = env; data[1] = globals; return source.flatmap(new GenericInternalFunction(me, i, data)); } else return arg;			
		}
		
		public Flowable ReduceConditionAlternate(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant"); 
			// Same as ReduceCondition, but it uses GetTypeHandleCompleteSymbol on
			// HttpDummyBaseClass and continuation 50.
			if (arg==Globals.FALSE) { Flowable source = env.lookupVariable(SymbolRegistry.InheritsSymbol).apply(MUtils.theexecuting(new Compound(SymbolRegistry.GetHandleSymbol, Compound.nil), env.lookupVariable(SymbolRegistry.CurrentClassRefSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolRegistry.GetTypeHandleCompleteSymbol).apply(((Sexp)JavaTypeNames.HttpDummyBaseClass).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals); AmbClosureAtom me = this; int i = 50; object[] data = new object[2]; data[0] = env; data[1] = globals; return source.flatmap(new GenericInternalFunction(me, i, data)); } else return arg;			
		}
	}
}
