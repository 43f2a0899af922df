/*
 * Evaluates parts of a class declaration by matching s-expressions against frames of bindings,
 * where a returned Frame is a successful match and KStream.theEmptyStream is a failure. Each
 * Evaluate method takes the head of a value from the environment and tries its match chains in
 * order. It adjoins the first successful frame to the environment and returns either a value bound
 * in that frame or a fixed result. The interface-name matchers accept either a %id form or three
 * nested %dot forms over a %id root. WarnLocalClassDeclaration resolves a section name from the
 * current method, stores it as a variable and passes it to a warning printer.
 */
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	public partial class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Result is the ModsSymbol binding when the computed modifiers value is a segment atom;
		/// otherwise it is the ElseSymbol binding, which holds the whole value.
		/// </summary>
		public Flowable EvaluateClassModifiers(Environment env, Globals globals)
		{
			// Applies the function bound to ArrowSymbol to a two-element argument list, the
			// ModifiersSymbol value followed by ClassSymbol, and keeps only the head of the
			// resulting stream.
			Sexp modifiers = env.lookupVariable(SymbolCatalog.ArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ModifiersSymbol).cross(Compound.consFunc, ((Sexp) SymbolCatalog.ClassSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable match;
			Frame cframe = PairFrame.nil;
			// The branches are tried in order, and the segment case must come first because
			// BindElse accepts any value.
			if ((match = MatchModifiersSegment(modifiers, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// adjoin extends the environment with the matched frame, so the lookup below sees
				// the new binding.
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolCatalog.ModsSymbol);
			}
			
			else if ((match = BindElse(modifiers, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolCatalog.ElseSymbol);
			}
			
			return Globals.FALSE;

		}
		
		/// <summary>
		/// Binds ElseSymbol to the expression unconditionally, so this matcher acts as the
		/// catch-all branch.
		/// </summary>
		public Flowable BindElse(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ElseSymbol, expr));
			return cframe;
		}
		
		public Flowable MatchModifiersSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only segment atoms match, and any other value yields the empty stream.
			if (exp is SegmentAtom)
			{
				return MatchModifiersList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchModifiersList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindModifiers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds ModsSymbol to a fresh segment that runs from exp to nil, covering every element
		/// from exp to the end of the list.
		/// </summary>
		public Flowable BindModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.ModsSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Returns TRUE only when the clause matches the %implements pattern; any other clause
		/// reaches MatchAnything and gives FALSE.
		/// </summary>
		public Flowable EvaluateImplementsCheck(Environment env, Globals globals)
		{
			// The head of the ResImplementsSymbol value is the clause to inspect.
			Sexp implementsClause = env.lookupVariable(SymbolCatalog.ResImplementsSymbol).getHead();
			Flowable match;
			Frame cframe = PairFrame.nil;
			if ((match = MatchImplementsFunctor(implementsClause, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.TRUE;
			}
			
			else if ((match = MatchAnything(implementsClause, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Globals.FALSE;
			}
			
			return Globals.FALSE;

		}
		
		/// <summary>
		/// Returns the frame unchanged, so every expression matches and no new bindings are added.
		/// </summary>
		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		public Flowable MatchImplementsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not fit the named functor; a
			// non-null result is cast to Compound, and its cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentImplementsSymbol)) != null)
			{
				return MatchImplementsOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchImplementsOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchImplementedSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each suffix of the operand list as the place where one interface name starts, and
		/// binds S1 to the segment of elements before that suffix.
		/// </summary>
		public Flowable MatchImplementedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame from before the S1 binding so it can be handed to the deferred
			// continuation.
			var savedFrame = cframe;
			Flowable match = null;
			// leading spans from iseg up to exp, and setEnd in the loop step moves its end to the
			// new exp. Because this same object is bound to S1, the binding follows each move. For
			// operands (A B C), S1 is empty when trying at A, covers A when trying at B, and
			// covers A B when trying at C.
			SegmentAtom leading = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, leading));
			for (; exp != Compound.nil; exp = exp.cdr, leading.setEnd(exp))
			{
				// At the first suffix that matches, its solutions are interleaved with a numbered
				// GenericPromise. The promise holds that suffix, iseg and the saved frame, so any
				// further solutions stay deferred instead of being searched now.
				if ((match = MatchImplementedElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return match.interleave(new GenericPromise(this, 114, new object[] { exp, iseg, savedFrame, env, globals }));
				}
			}
			
			// exp is nil at this point, so this call always returns the empty stream.
			return MatchImplementedElement(exp, cframe, env, globals);

		}
		
		/// <summary>
		/// Matches the first element as an interface name, then applies a numbered internal
		/// function, carrying the remaining elements, to each resulting frame through flatmap.
		/// </summary>
		public Flowable MatchImplementedElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchInterfaceName(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 113, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		public Flowable MatchRemainingInterfaces(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingInterfaces(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to a segment that runs from exp to nil, covering every element from exp to the
		/// end of the list.
		/// </summary>
		public Flowable BindRemainingInterfaces(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Solutions of the %id match lead the interleave, while a numbered promise built from the
		/// same expression and the original frame supplies further solutions lazily.
		/// </summary>
		public Flowable MatchInterfaceName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var savedFrame = cframe;
			Flowable match = null;
			match = MatchSimpleInterface(exp, cframe, env, globals);
			return match.interleave(new GenericPromise(this, 112, new object[] { exp, savedFrame, env, globals }));
		}
		
		public Flowable MatchQualifiedInterfaceName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOuterDot(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Outer layer of a qualified name: a %dot form whose first operand must match
		/// MatchMiddleDot, with the remaining operands passed to a numbered internal function.
		/// </summary>
		public Flowable MatchOuterDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDotSymbol)) != null)
			{
				return MatchOuterDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchOuterDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchMiddleDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 111, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Accepts only a one-element operand tail equal to Keywords.QualifiedInterfaceName; empty
		/// or longer tails fail.
		/// </summary>
		public Flowable MatchOuterDotName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.QualifiedInterfaceName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Middle %dot layer, whose first operand must match the inner %dot and whose rest goes to
		/// a numbered internal function.
		/// </summary>
		public Flowable MatchMiddleDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDotSymbol)) != null)
			{
				return MatchMiddleDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchMiddleDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchInnerDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 110, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Accepts only a one-element tail equal to Keywords.QualifierThirdName.
		/// </summary>
		public Flowable MatchMiddleDotName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.QualifierThirdName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Inner %dot layer, whose first operand must be a %id form matched by MatchQualifierRoot.
		/// </summary>
		public Flowable MatchInnerDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentDotSymbol)) != null)
			{
				return MatchInnerDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchInnerDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchQualifierRoot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 109, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Accepts only a one-element tail equal to Keywords.QualifierSecondName.
		/// </summary>
		public Flowable MatchInnerDotName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.QualifierSecondName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a %id form whose single operand equals Keywords.QualifierRootName, the innermost
		/// piece of a qualified name.
		/// </summary>
		public Flowable MatchQualifierRoot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
			{
				return MatchQualifierRootName(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchQualifierRootName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.QualifierRootName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches a %id form whose single operand equals Keywords.SimpleInterfaceName, the
		/// unqualified interface case.
		/// </summary>
		public Flowable MatchSimpleInterface(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PercentIdSymbol)) != null)
			{
				return MatchSimpleInterfaceName(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
		
		public Flowable MatchSimpleInterfaceName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.SimpleInterfaceName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// SectionNameSymbol is defined before the warning is built, because the argument list
		/// below looks it up again.
		/// </summary>
		public Flowable WarnLocalClassDeclaration(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.SectionNameSymbol, ResolveSectionName(env, globals))).forceAllSolutions();
			// Calls the PrintWarningSymbol function with three arguments. The first is the
			// LocalClassDeclNotSupportedLog value. The second is RenameIfNeeded applied to Name,
			// TypeName, CurrentClassName and LocalClassRenameTag. The third is the section name.
			return env.lookupVariable(SymbolCatalog.PrintWarningSymbol).apply(env.lookupVariable(SymbolCatalog.LocalClassDeclNotSupportedLogSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolCatalog.NameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.TypeNameSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.CurrentClassNameSymbol).cross(Compound.consFunc, ((Sexp) Keywords.LocalClassRenameTag).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.SectionNameSymbol).cross(Compound.consFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Derives a section label from the current method head. It returns the matched Name
		/// binding first, then the functor label, then the static block label, and FALSE when none
		/// match; the first pattern that succeeds wins.
		/// </summary>
		public Flowable ResolveSectionName(Environment env, Globals globals)
		{
			Sexp method = env.lookupVariable(SymbolCatalog.CurrentMethodSymbol).getHead();
			Flowable match;
			Frame cframe = PairFrame.nil;
			if ((match = EvaluateHeadedOperands(method, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolCatalog.NameSymbol);
			}
			
			else if ((match = EvaluateOperandsOfFunctor(method, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Keywords.FunctorSectionName;
			}
			
			else if ((match = MatchStaticBlock(method, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) match.getHead());
				return Keywords.StaticBlockSectionName;
			}
			
			return Globals.FALSE;

		}
		
		public Flowable MatchStaticBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches a form headed by DollarStaticBlockSymbol and passes its operands to
			// EvaluateWholeList.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DollarStaticBlockSymbol)) != null)
			{
				return EvaluateWholeList(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;

		}
	}
}
