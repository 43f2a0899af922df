/*
 * Implements four list-rewriting rules as one closure, with the constructor id picking the rule.
 * Each rule pattern-matches an argument list into binding frames, then evaluates a body in the
 * closure's environment extended with those bindings. Matching is a chain of small methods that
 * each return either a frame or the empty stream. Where a step can yield several frames, the rest
 * of the match goes to flatmap as a GenericInternalFunction whose numeric label call dispatches
 * back into this class. Bodies look up helpers such as Segment, ProcessSegment and
 * GroupHeaderFooterCommentsInDeclarations2 by symbol and apply them, and boolean choices inside
 * bodies go through ifinternalfunction labels that ifmethod resolves.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	
	public class QueryClosure: ClosureAtom
	{
		/// <summary>
		/// Resolves the branch labels handed to ifinternalfunction by RunSingleCheck (2565, 2566)
		/// and RunQueryBody (2563, 2564). Any other label returns the default Flowable. Each branch
		/// reads rule variables from the environment it is given.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			switch (label)
			{
				
				// Applies Segment to an empty argument list. In RunSingleCheck this is the
				// alternative to 2566 that leaves TheSameLine out of the spliced list.
				case 2565: 
					result = env.lookupVariable(TransformSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				
				// Applies Segment to a one-element list holding the value bound to TheSameLine,
				// consed onto nil.
				case 2566: 
					result = env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheSameLine).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				// Does no work and yields TRUE. It is the other choice of the ifinternalfunction
				// in RunQueryBody that guards label 2564.
				case 2563: 
					result = Globals.TRUE;
					break;
				
				// Same footer step as the first statement of RunQueryBody, but built from
				// TheSameLineComment instead of TheSameLine. Segment wraps the comment,
				// ProcessSegment wraps that, and the closure that theexecuting builds from
				// (AddFooterComments) and TheDeclaration is applied to the result.
				case 2564: 
					result = MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TransformSymbols.AddFooterComments, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TransformSymbols.TheDeclaration)).apply(env.lookupVariable(TransformSymbols.ProcessSegment).apply(env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheSameLineComment).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Rule 3 pattern: binds the whole argument list, including an empty one, to Decls. There
		/// is no test that rejects input, so apply goes straight on to the body for this rule.
		/// </summary>
		public Flowable BindWholeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegmentFrame(exp, exp, aframe, env, globals);
		}
		
		/// <summary>
		/// Binds Decls to a segment that starts at exp and runs to nil, which is the whole
		/// remaining list.
		/// </summary>
		public Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Decls, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 3. The elements of Decls are spliced with appendFunc into the argument list
		/// of GroupHeaderFooterCommentsInDeclarations2. The elements of that call's result are
		/// spliced into the argument list of GroupHeaderFooterCommentsInDeclarations1, whose result
		/// is returned. Example: Decls (a b) gives G1 applied to the elements of G2(a b).
		/// </summary>
		public Flowable AppendResults(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations1).apply(env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations2).apply(env.lookupVariable(TransformSymbols.Decls).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// First half of the rule 2 pattern. The list must be non-empty, and its first element must
		/// be a DollarBlankLine form with exactly one argument, which is bound to N1. For each
		/// frame that produces, label 8 continues with ProcessRestFrame on the tail. An empty list
		/// or a head that does not match yields the empty stream.
		/// </summary>
		public Flowable ProcessRestOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ProcessTermExpression(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Second half of rule 2. The next element must be another one-argument DollarBlankLine
		/// form, bound to N2 through MatchSingleTerm, and label 7 then binds whatever follows to
		/// S2. Args ((DollarBlankLine 1) (DollarBlankLine 2) x y) give N1=1, N2=2, S2=(x y). With
		/// only one leading element the tail is nil here and the match fails.
		/// </summary>
		public Flowable ProcessRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSingleTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation target of label 7. The segment starts at the element after N2's form.
		/// </summary>
		public Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegmentInFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to everything from exp to the end of the list, or to nothing when exp is nil.
		/// Rule 2 therefore consumes exactly two leading forms and keeps the rest as one segment.
		/// </summary>
		public Flowable BindRestSegmentInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a compound headed by
		/// DollarBlankLine, and null makes the match fail with the empty stream. For a match, the
		/// functor's argument list (cdr) goes to BindSingleTermFrame.
		/// </summary>
		public Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine);
			if ((exp != null))
			{
				return BindSingleTermFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts an argument list of length exactly one and binds its element to N2. Zero
		/// arguments, or two or more, fail.
		/// </summary>
		public Flowable BindSingleTermFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.N2, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same functor test as MatchSingleTerm, used for the first element of rule 2. The only
		/// difference is that the single argument ends up bound to N1.
		/// </summary>
		public Flowable ProcessTermExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlankLine);
			if ((exp != null))
			{
				return BindSingleTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Single-argument test as in BindSingleTermFrame, binding N1 instead of N2.
		/// </summary>
		public Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.N1, exp.car)));
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of rule 2. Plus is applied to (N1 N2), and that one value becomes the only argument
		/// of DollarBlankLine. The result is consed in front of the spliced elements of S2 to form
		/// the arguments of GroupHeaderFooterCommentsInDeclarations2. For N1=1, N2=2, S2=(x y), G2
		/// receives (DollarBlankLine applied to Plus(1 2)) followed by x and y, so two adjacent
		/// forms become one before the remainder is processed again.
		/// </summary>
		public Flowable BuildCombinedResult(Environment env, Globals globals)
		{
			return env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations2).apply(env.lookupVariable(TransformSymbols.DollarBlankLine).apply(env.lookupVariable(TransformSymbols.Plus).apply(env.lookupVariable(TransformSymbols.N1).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.N2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.S2).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 1 pattern. The first element must be of type VjComment and is bound to
		/// TheSameLineComment. The second element goes through ContinueWithSegment, and for each
		/// resulting frame label 5 matches the remainder with MatchTypedSequence.
		/// </summary>
		public Flowable MatchTypedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.VjComment, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				
				// CheckTypeAtom succeeds for a JlcaSpecialComment, and that success rejects the
				// match. A first element that is both a VjComment and a special comment is
				// therefore excluded from rule 1.
				if (CheckTypeAtom(exp.car, aframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				
				aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSameLineComment, exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Rule 1 needs a second element, so a one-element list fails here.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ContinueWithSegment(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The third element of rule 1 must be of type VjHeaderFooterCommentsStructure and is bound
		/// to TheDeclaration. Everything after it, possibly nothing, is bound to RestDeclarations
		/// by BindSegmentTail. A list that ends before this element fails.
		/// </summary>
		public Flowable MatchTypedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.VjHeaderFooterCommentsStructure, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheDeclaration, exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds RestDeclarations to the list from exp to its end.
		/// </summary>
		public Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.RestDeclarations, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Requires exp to be a DollarSameLine form with no arguments. For each frame
		/// ProcessSexpTerm yields, label 4 binds the whole form to TheSameLine, not its arguments.
		/// </summary>
		public Flowable ContinueWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = ProcessSexpTerm(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 4, exp, env, globals));
		}
		
		/// <summary>
		/// Continuation target of label 4. exp is the matched DollarSameLine form, carried in the
		/// GenericInternalFunction state.
		/// </summary>
		public Flowable BindSexpToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSameLine, exp)));
			return cframe;
		}
		
		/// <summary>
		/// For a DollarSameLine compound, the argument list is passed to CheckEndOfList. Any other
		/// expression fails.
		/// </summary>
		public Flowable ProcessSexpTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarSameLine);
			if ((exp != null))
			{
				return CheckEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the unchanged frame only when the form had no arguments, so
		/// (DollarSameLine x) fails.
		/// </summary>
		public Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds, returning the frame unchanged, when exp is of type JlcaSpecialComment.
		/// MatchTypedHead treats that success as a rejection.
		/// </summary>
		public Flowable CheckTypeAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.JlcaSpecialComment, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// Body of rule 1. The first statement runs a header-comment step, forces all its solutions
		/// and discards the value. Segment's argument list is the elements of TheSameLineComment
		/// followed by the elements of a conditional part. That part is Segment applied to
		/// (TheSameLine) or to nothing, chosen from EvaluateAssertion's boolean through ifmethod
		/// labels 2566 and 2565. The result becomes the single argument of ProcessSegment, whose
		/// result goes to the closure that theexecuting builds from (AddHeaderComments) and
		/// TheDeclaration.
		/// </summary>
		public Flowable RunSingleCheck(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TransformSymbols.AddHeaderComments, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TransformSymbols.TheDeclaration)).apply(env.lookupVariable(TransformSymbols.ProcessSegment).apply(env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheSameLineComment).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, EvaluateAssertion(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2566, 2565, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// Returns Segment applied to TheDeclaration, followed by the spliced result of
			// GroupHeaderFooterCommentsInDeclarations2 over the elements of RestDeclarations. The
			// rest of the list is processed again, and the matched comment and same-line form do
			// not appear in the returned list.
			return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheDeclaration).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations2).apply(env.lookupVariable(TransformSymbols.RestDeclarations).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when the head of the value bound to TheSameLineComment is a
		/// DollarCommentOpen compound of any arity, and FALSE otherwise. Its result feeds the
		/// ifinternalfunction in RunSingleCheck.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(TransformSymbols.TheSameLineComment).getHead();
			Flowable result = default(Flowable);
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = MatchFunctorFrame(expr, aframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
				return Globals.TRUE;
			}
			else if ((result = EmptyFrameFallback(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached when the head is not a DollarCommentOpen form. EmptyFrameFallback hands
				// back PairFrame.nil, and both this branch and the final else give FALSE.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead())));
				return Globals.FALSE;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given with no test. EvaluateAssertion passes PairFrame.nil.
		/// </summary>
		public Flowable EmptyFrameFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Tests for a DollarCommentOpen compound and binds its whole argument list to Com1 through
		/// MatchFunctorArgs.
		/// </summary>
		public Flowable MatchFunctorFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarCommentOpen);
			if ((exp != null))
			{
				return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return BindFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Com1 to all of the functor's arguments, from exp to the end. Zero arguments give
		/// an empty segment, and the match still succeeds.
		/// </summary>
		public Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.Com1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Rule 0 pattern. The first element must be of type VjHeaderFooterCommentsStructure and is
		/// bound to TheDeclaration. The second must be a DollarSameLine form with no arguments,
		/// bound as a whole to TheSameLine by label 0. Label 2 then matches the rest with
		/// MatchAlternatives. A list shorter than two elements fails.
		/// </summary>
		public Flowable MatchTypedHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame aframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.VjHeaderFooterCommentsStructure, exp.car, env, globals))
				{
					return KStream.theEmptyStream;
				}
				
				aframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (aframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheDeclaration, exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchNestedTerm(exp.car, aframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the special-comment scan with both the segment start and the current position at
		/// the head of the remaining list.
		/// </summary>
		public Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativesTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes elements of type JlcaSpecialComment one at a time from the front.
		/// TheSpecialComments stays bound to a SegmentAtom running from iseg up to, but not
		/// including, exp. The first element that fails the type test, or the end of the list,
		/// hands the rest to InterleaveAlternatives. Example: for (s1 s2 c d), where s1 and s2 are
		/// special comments and c is not, TheSpecialComments covers (s1 s2) and
		/// InterleaveAlternatives gets (c d).
		/// </summary>
		public Flowable MatchAlternativesTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// On first entry iseg and exp are the same cell, so the segment starts empty. When the
			// scan is re-entered through label 1, iseg is still the original start, so the segment
			// keeps covering every consumed element.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSpecialComments, tmp)));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((result = CheckAlternativeType(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame lets the loop continue in place with that frame. Otherwise
					// each frame resumes the scan through label 1 with the remaining list and the
					// original start.
					if (result.isSingletonStream())
						cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result.getHead()));
					else
						return result.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
				}
				else
					return InterleaveAlternatives(exp, cframe, env, globals);
				// Runs after exp has advanced, so the segment's end sits just past the element
				// just accepted and the binding grows in place.
				tmp.setEnd(exp);
			}
			
			// Reached when every element was a special comment; exp is nil here.
			return InterleaveAlternatives(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same type test as CheckTypeAtom. Here success means the scan consumes the element.
		/// </summary>
		public Flowable CheckAlternativeType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.JlcaSpecialComment, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSolutions(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits the rest of rule 0 into an optional leading VjComment and the remaining
		/// declarations. Each alternative becomes a (flag . rest) pair that MatchOptionalTail binds
		/// to TheSameLineCommentQuery and RestDeclarations.
		/// </summary>
		public Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			// With nothing left, a single solution is built: TheSameLineCommentQuery FALSE and an
			// empty RestDeclarations.
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				// If the first element is a VjComment, two solutions are interleaved. One is TRUE,
				// with that element bound to TheSameLineComment and RestDeclarations after it; the
				// other is FALSE, with the element left in RestDeclarations. Otherwise only the
				// FALSE solution is built. For (c d) with c a VjComment, the solutions are TRUE
				// with RestDeclarations (d) and FALSE with RestDeclarations (c d).
				return MatchOptionalTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			else if ((result = BindOptionalAtom(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				return MatchOptionalTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.TRUE, exp.cdr), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (result)), env, globals).interleave(MatchOptionalTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals));
			else
				return MatchOptionalTail(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Globals.FALSE, exp), cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds when exp is of type VjComment and binds it to TheSameLineComment.
		/// </summary>
		public Flowable BindOptionalAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformSymbols.VjComment, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSameLineComment, exp)));
				return cframe;
			}
		}
		
		/// <summary>
		/// Takes a pair built by InterleaveSolutions. Its head, TRUE or FALSE, is bound to
		/// TheSameLineCommentQuery, and its tail becomes RestDeclarations. Every call from
		/// InterleaveSolutions passes a newly built pair, so the nil branch is not reached from
		/// there.
		/// </summary>
		public Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSameLineCommentQuery, exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindOptionalSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.RestDeclarations, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			return cframe;
		}
		
		/// <summary>
		/// Tests the second element of rule 0 with MatchFunctorExpression. For each resulting
		/// frame, label 0 binds the element itself to TheSameLine.
		/// </summary>
		public Flowable MatchNestedTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			Flowable result = default(Flowable);
			result = MatchFunctorExpression(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		
		public Flowable BindFirstSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformSymbols.TheSameLine, exp)));
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only for a DollarSameLine form whose argument list CheckEmptyTail finds empty.
		/// </summary>
		public Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarSameLine);
			if ((exp != null))
			{
				return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of rule 0. It first runs the footer-comment step built from TheSameLine, forcing
		/// all solutions and discarding them. It then reads TheSameLineCommentQuery, and through
		/// ifinternalfunction labels 2564 and 2563 either runs the same footer step for
		/// TheSameLineComment or yields TRUE with no work; this is forced too.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TransformSymbols.AddFooterComments, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TransformSymbols.TheDeclaration)).apply(env.lookupVariable(TransformSymbols.ProcessSegment).apply(env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheSameLine).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(TransformSymbols.TheSameLineCommentQuery).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2564, 2563, this, env, globals)).forceAllSolutions();
			// The result is Segment applied to TheDeclaration, then the elements of
			// TheSpecialComments, then the spliced result of
			// GroupHeaderFooterCommentsInDeclarations2 over RestDeclarations. TheSameLine and the
			// optional comment do not appear in it.
			return env.lookupVariable(TransformSymbols.Segment).apply(env.lookupVariable(TransformSymbols.TheDeclaration).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TransformSymbols.TheSpecialComments).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(TransformSymbols.GroupHeaderFooterCommentsInDeclarations2).apply(env.lookupVariable(TransformSymbols.RestDeclarations).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. state holds the values given after
		/// the label when the function was built, in that order; for example, label 8 was built
		/// with (exp.cdr, env, globals), so state[0] is the remaining list. Labels 0 to 8 except 3
		/// and 6 cast arg to the frame itself. Labels 3, 6, 9 and 10 come from apply in
		/// CallXOperator mode, carry only globals, and extend the closure's own env with arg's head
		/// frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = default(Flowable);
			switch (label)
			{
				
				case 0: 
					result = BindFirstSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 1: 
					result = MatchAlternativesTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				
				case 2: 
					result = MatchAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 3: 
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before the body runs. That field is shared,
					// and each such dispatch overwrites it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = RunQueryBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				case 4: 
					result = BindSexpToFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 5: 
					result = MatchTypedSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 6: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = RunSingleCheck(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				case 7: 
					result = BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 8: 
					result = ProcessRestFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				case 9: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = BuildCombinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				case 10: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = AppendResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which rule (0 to 3) apply runs; it is set once by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base constructor and is the environment that apply matches against and
		/// extends with frames.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs rule closureid against args. If the pattern matches and exp is not CallXOperator,
		/// only the first frame is used and the body runs once in env extended with it. With
		/// CallXOperator, every frame is fed to the body through a continuation label (3, 6, 9 or
		/// 10), giving a stream of all results.
		/// </summary>
		public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
		{
			Flowable result = default(Flowable);
			Flowable retorno = default(Flowable);
			switch (closureid)
			{
				
				case 3: 
					// Rule 3 never rejects, so only the mode decides between AppendResults on the
					// first frame and label 10 over all frames.
					if ((retorno = BindWholeList(args, env, globals)) != KStream.theEmptyStream)
						if (exp != TransformSymbols.CallXOperator)
							result = AppendResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retorno.getHead()))), globals);
						else
							result = retorno.flatmap(new GenericInternalFunction(this, 10, globals));
					
					break;
				
				case 2: 
					// Rule 2, two leading DollarBlankLine forms: the body is BuildCombinedResult,
					// or label 9 for each frame.
					if ((retorno = ProcessRestOfList(args, env, globals)) != KStream.theEmptyStream)
						if (exp != TransformSymbols.CallXOperator)
							result = BuildCombinedResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retorno.getHead()))), globals);
						else
							result = retorno.flatmap(new GenericInternalFunction(this, 9, globals));
					
					break;
				
				case 1: 
					// Rule 1: the body is RunSingleCheck, or label 6 for each frame.
					if ((retorno = MatchTypedHead(args, env, globals)) != KStream.theEmptyStream)
						if (exp != TransformSymbols.CallXOperator)
							result = RunSingleCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retorno.getHead()))), globals);
						else
							result = retorno.flatmap(new GenericInternalFunction(this, 6, globals));
					
					break;
				
				case 0: 
					// Rule 0 can yield two interleaved frames. The first-frame mode sees only the
					// first of them, while CallXOperator mode runs RunQueryBody for both through
					// label 3.
					if ((retorno = MatchTypedHeadExpression(args, env, globals)) != KStream.theEmptyStream)
						if (exp != TransformSymbols.CallXOperator)
							result = RunQueryBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (retorno.getHead()))), globals);
						else
							result = retorno.flatmap(new GenericInternalFunction(this, 3, globals));
					
					break;
			}
			
			// Handles a failed match. In CallXOperator mode the result is the empty stream, and a
			// SymbolAtom in exp is returned unchanged. Anything else raises UnknownErrorException,
			// whose message is "Out of the language" for a null exp and exp's text otherwise.
			if (retorno == KStream.theEmptyStream)
			{
				if (exp == TransformSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(((exp == null)?"Out of the language":((object) exp).ToString()));
			}
			
			return result;
		}
	}
}
