/*
 * Rewrites an argument list by finding a compound element whose head is the bit-and symbol,
 * written plainly or as a typed expression. The list is split into the elements before it, its
 * head, its operands and the elements after it, and the list is rebuilt through operators looked
 * up in the environment. Control runs apply → *Body → *Segments → *Expressions → *Sexp → *Form →
 * ExtendWith*Rest. Each resulting frame then goes through a flatmap callback to *InFrame →
 * ExtendWith*Segment, and matched frames are adjoined to the closure's environment and passed to a
 * Build*Product method. Deferred steps are encoded as numeric labels in GenericInternalFunction
 * and GenericPromise objects and decoded by call, so each label number must stay paired with its
 * case. The four method groups differ only in their labels and in the outer operator symbol.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	/// <summary>
	/// closureid picks one of four otherwise identical rule groups. Matching state lives in frames
	/// passed as parameters and in one SegmentAtom per scan that is changed in place. The static
	/// InternalFunction.addjoinresult, written in call, is the only shared field this class writes.
	/// </summary>
	public class AmbClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closureid 3. It starts from the empty PairFrame.nil, so each result
		/// frame holds only the Slot1, FunctionTwo, Slot3 and Slot2 bindings added during matching.
		/// args is passed both as the scan cursor and as the start of the prefix segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.EvaluateSegments(exp, exp, emptyFrame, env, globals);
		}
		
		/// <summary>
		/// Tries each position from exp onward as the place of the bit-and form. It returns as soon
		/// as one position yields a stream other than theEmptyStream. For args (x (&amp; p q) z),
		/// position x yields nothing and position (&amp; p q) matches with Slot1 = (x); later
		/// positions are searched only when the stream is read further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The deferred resume is given this frame, not cframe, so the next scan does not
			// inherit this call's Slot1 binding and adds its own.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// Built as (iseg, exp), so at the first call, where both are args, the prefix starts
			// empty. The same object is bound into cframe below and moved forward with setEnd, so
			// the binding grows with the loop without rebuilding the frame.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A reference test against the shared KStream.theEmptyStream instance decides
				// whether this position matched.
				if ((matches = this.EvaluateExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Interleaves the frames found here with a promise for label 10. Case 10 in
					// call restarts EvaluateSegments at exp.cdr with the same iseg and
					// originalFrame, so the prefix for later positions is measured from the
					// original list start.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, originalFrame, env, globals }
							));
				}
				
				// The cursor moves before setEnd so that the prefix end lands on the new candidate
				// and covers the element just rejected. In the example, after x fails, the prefix
				// becomes (x).
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// exp is nil here, so EvaluateExpressions returns theEmptyStream. A list with no
			// bit-and form therefore yields no frames.
			return this.EvaluateExpressions(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the single candidate exp.car, then binds what follows it. A nil list has no
		/// candidate and gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.EvaluateSexp(exp.car, cframe, env, globals);
				// The state array holds {rest, env, globals} in the order that case 9 in call
				// reads as state[0..2]. Each frame from EvaluateSexp arrives there as arg.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }
							));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Flatmap step for label 9: extends one candidate frame with the elements that follow the
		/// matched form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExtendWithSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to SegmentAtom(exp, nil), the tail from exp to the list end; in the example
		/// that is (z). The extended frame is returned directly as this step's result stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The candidate passes through WfeHelper.wfeCheckExpression. A null result means no
		/// frames. Any other result is cast to Compound and checked for the bit-and head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateDefineForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts a compound only when its head is the bit-and symbol. It records that head and
		/// hands the operands on to be bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefineForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The head matches when it equals BitAndSymbol, or when it is a typed expression
				// whose inner expression equals it. A head such as + gives theEmptyStream.
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols
									.BitAndSymbol)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// The head is bound as written, so a typed head keeps its type wrapper when
				// BuildProductStream later applies it.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				// Dropping the head leaves the operand list; for (& p q) that is (p q).
				exp = exp.cdr;
			}
			else
			{
				// An empty compound has no head to test, so no frames result.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return this.ExtendWithDefineSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the operands through the end of the form, (p q) in the example, and
		/// returns the extended frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithDefineSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Rebuilds the list from the bindings of one adjoined frame. FunctionTwo is applied to a
		/// copy of the Slot3 operands and the result is wrapped in a one-element list. Paren is
		/// applied to that list, the result is consed onto the Slot2 tail, the Slot1 prefix is
		/// joined in front with appendFunc, and Cast is applied to the whole.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildProductStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Traced with Slot1 = (x), FunctionTwo = &, Slot3 = (p q), Slot2 = (z). The steps run:
			// & applied to (p q), cons onto nil, Paren applied, cons onto (z), (x) appended, and
			// finally Cast applied. Each apply here passes null as its second argument.
			return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
					.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env
									.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
										.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
							.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null
					, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 2. It scans from the empty frame exactly as EvaluateBody does,
		/// but through the Begin methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.EvaluateBeginSegments(exp, exp, emptyFrame, env, globals);
		}
		
		/// <summary>
		/// Same scan as EvaluateSegments. Its deferred resume uses label 7 instead of 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so that label 7 resumes without this call's Slot1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// Prefix segment for this scan. setEnd changes it in place while it is bound in
			// cframe.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A position counts as matched only when the stream is not the theEmptyStream
				// instance.
				if ((matches = this.EvaluateBeginExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 7 maps to EvaluateBeginSegments at exp.cdr in call, so the search
					// continues lazily after the matched element.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, iseg, originalFrame, env, globals }
							));
				}
				
				// The cursor moves before setEnd so that the prefix covers the rejected element.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// Reached with exp nil, so the result is theEmptyStream.
			return this.EvaluateBeginExpressions(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Candidate step for the Begin group. Its per-frame continuation is label 6
		/// (EvaluateBeginInFrame).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.EvaluateBeginSexp(exp.car, cframe, env, globals);
				// state {rest, env, globals} is read by case 6 in call in the same order.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }
							));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 6 target: binds the elements after the matched form into the given frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExtendWithBeginSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the tail from exp to nil and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithBeginSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same filter as EvaluateSexp. A non-null check result goes to EvaluateBeginForm as a
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateBeginForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same head test as EvaluateDefineForm: a plain or typed bit-and head is bound to
		/// FunctionTwoSymbol, and the operands follow.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBeginForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Any head other than BitAndSymbol, plain or wrapped in a typed expression, ends
				// this candidate with no frames.
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols
									.BitAndSymbol)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// The head is stored unchanged, type wrapper included.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty compound yields no frames.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return this.ExtendWithBeginRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the operands of the matched form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithBeginRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildProductStream, except that the outermost operator is the value
		/// bound to PreDecrementSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBeginProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
					.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env
									.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
										.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
							.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null
					, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 1. It starts the Call group scan from the empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.EvaluateCallSegments(exp, exp, emptyFrame, env, globals);
		}
		
		/// <summary>
		/// Same scan as EvaluateSegments. Its deferred resume uses label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so that label 4 resumes from the frame that lacks this call's Slot1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// The prefix segment starts empty and grows through setEnd while it stays bound in
			// cframe.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A reference comparison with theEmptyStream decides the match.
				if ((matches = this.EvaluateCallExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Case 4 in call resumes EvaluateCallSegments at exp.cdr with the same iseg
					// and originalFrame.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, originalFrame, env, globals }
							));
				}
				
				// The cursor moves before the segment end so that the prefix covers the rejected
				// element.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// exp is nil here, so no frames are produced.
			return this.EvaluateCallExpressions(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Candidate step for the Call group. Each matching frame continues through label 3
		/// (EvaluateCallInFrame).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.EvaluateCallSexp(exp.car, cframe, env, globals);
				// The state order {rest, env, globals} must match what case 3 in call reads.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }
							));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 3 target: adds the Slot2 tail binding to one candidate frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExtendWithCallSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the elements after the matched form and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Filters the candidate through WfeHelper.wfeCheckExpression and casts a non-null result
		/// for EvaluateCallForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateCallForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Bit-and head test for the Call group, identical to EvaluateDefineForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A candidate whose head is neither BitAndSymbol nor a typed expression around it
				// produces theEmptyStream.
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols
									.BitAndSymbol)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// The matched head, typed or plain, becomes the FunctionTwo binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty compound cannot match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return this.ExtendWithCallRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the operands after the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithCallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildProductStream, with PreIncrementSymbol as the outer operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
					.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env
									.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
										.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
							.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null
					, globals);
		}
		
		/// <summary>
		/// Entry point for closureid 0. It starts the Amb group scan from the empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.EvaluateAmbSegments(exp, exp, emptyFrame, env, globals);
		}
		
		/// <summary>
		/// Same scan as EvaluateSegments. Its deferred resume uses label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so that label 1 resumes without this call's Slot1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
			// The prefix segment is bound below and then moved forward in place.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot1Symbol, segment));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Only the shared theEmptyStream instance counts as no match.
				if ((matches = this.EvaluateAmbExpressions(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Case 1 in call resumes EvaluateAmbSegments at exp.cdr, so later positions
					// are explored only when the stream is read past these frames.
					return matches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, iseg, originalFrame, env, globals }
							));
				}
				
				// The cursor moves before setEnd so that the prefix includes the element just
				// tried.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// exp is nil at this point, so the result is theEmptyStream.
			return this.EvaluateAmbExpressions(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Candidate step for the Amb group. Matching frames continue through label 0
		/// (EvaluateAmbInFrame).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbExpressions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.EvaluateAmbSexp(exp.car, cframe, env, globals);
				// case 0 in call reads this state array as {rest, env, globals}.
				return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }
							));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Label 0 target: extends one frame with the tail after the matched form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ExtendWithAmbSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2 to the elements after the matched form and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithAmbSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot2Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// A null result from WfeHelper.wfeCheckExpression means no frames. Otherwise the result is
		/// cast to Compound for EvaluateAmbForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateAmbForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Bit-and head test for the Amb group, identical to the other three groups.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAmbForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A head that is not BitAndSymbol, plain or inside a typed expression, rejects the
				// candidate.
				if (!exp.car.equalp(OperatorSymbols.BitAndSymbol) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols
									.BitAndSymbol)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				// The head is bound exactly as written under FunctionTwoSymbol.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				// An empty compound has no head, so it yields no frames.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return this.ExtendWithAmbRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot3 to the operand list of the matched form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendWithAmbRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OperatorSymbols.Slot3Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same construction as BuildProductStream, with NotSymbol as the outer operator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAmbProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
					.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env
									.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
										.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
								null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
							.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds
								.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null
					, globals);
		}
		
		/// <summary>
		/// Selects the rule group in apply: 3 is the default group, 2 Begin, 1 Call and 0 Amb. Any
		/// other value matches no case.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env goes to the base ClosureAtom and is used as this.env by apply and call. cid sets
		/// closureid.
		/// </summary>
		public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the group chosen by closureid. exp is compared by reference with
		/// CallXOperatorSymbol to choose between building one product and building a stream of all
		/// products.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null, matches = null;
			switch (closureid)
			{
				case 3: 
					// matches is the lazy stream of binding frames. Only theEmptyStream counts as
					// failure.
					if ((matches = this.EvaluateBody(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Without CallX, only the first frame (getHead) is adjoined to this.env
						// and rebuilt. With CallX, every frame is rebuilt through label 11, which
						// is handled in call.
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = this.BuildProductStream(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
						else
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
					}

					break;

				case 2: 
					// Begin group. With CallX, label 8 builds a product for each frame.
					if ((matches = this.EvaluateBeginBody(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = this.BuildBeginProduct(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
						else
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { globals }));
					}

					break;

				case 1: 
					// Call group. With CallX, label 5 builds a product for each frame.
					if ((matches = this.EvaluateCallBody(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = this.BuildCallProduct(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
						else
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { globals }));
					}

					break;

				case 0: 
					// Amb group. With CallX, label 2 builds a product for each frame.
					if ((matches = this.EvaluateAmbBody(args, this.env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							res = this.BuildAmbProduct(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals);
						else
							res = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
					}

					break;
			}

			// Runs only when the chosen group found nothing. CallX then gets theEmptyStream, a
			// SymbolAtom exp is returned unchanged, and any other exp throws UnknownErrorException
			// with exp's text, or "Out of the language" when exp is null. If closureid matched no
			// case, matches stays null, this block is skipped and null is returned.
			if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null ? "Out of the language" : exp.ToString()));
			
			// On a match, res is the single product or the flatmapped product stream chosen above.
			return res;
		}

		/// <summary>
		/// Runs the deferred work labelled by the promises and internal functions built above.
		/// Labels 0, 3, 6 and 9 bind the tail into frame arg using state {rest, env, globals}.
		/// Labels 1, 4, 7 and 10 resume a scan from state[0].cdr using state {cursor, iseg,
		/// originalFrame, env, globals}. Labels 2, 5, 8 and 11 build a product using state
		/// {globals}.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			switch (label)
			{
				case 0:
					// arg is the frame produced for the matched element. state[0] is the list
					// after that element.
					res = this.EvaluateAmbInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;

				case 1: 
					// Restarts the Amb scan one element past the previous match, keeping the
					// original prefix start and frame.
					res = this.EvaluateAmbSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

					break;

				case 2: 
					// The frame is arg.getHead() adjoined to the closure's own env field. The
					// result is stored in the static InternalFunction.addjoinresult before use, so
					// that field holds the environment from the latest such step.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// The Amb product uses the NotSymbol operator and the globals saved at flatmap
					// time.
					res = this.BuildAmbProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

					break;

				case 3: 
					// Adds the Call group's Slot2 tail binding to the frame in arg.
					res = this.EvaluateCallInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;

				case 4: 
					// Resumes the Call group scan at the element after the previous match.
					res = this.EvaluateCallSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

					break;

				case 5: 
					// Writes the adjoined environment to the shared static field, as in case 2.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// The Call product uses the PreIncrementSymbol operator.
					res = this.BuildCallProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

					break;

				case 6: 
					// Adds the Begin group's Slot2 tail binding to the frame in arg.
					res = this.EvaluateBeginInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;

				case 7: 
					// Resumes the Begin group scan one element further along.
					res = this.EvaluateBeginSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

					break;

				case 8: 
					// Adjoins the head frame of arg to this.env through the shared static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// The Begin product uses the PreDecrementSymbol operator.
					res = this.BuildBeginProduct(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

					break;

				case 9: 
					// Adds the default group's Slot2 tail binding to the frame in arg.
					res = this.EvaluateInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;

				case 10: 
					// Resumes EvaluateSegments at the element after the previous match, with the
					// original iseg and frame.
					res = this.EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

					break;

				case 11: 
					// Adjoins the head frame of arg to this.env through the shared static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// The default product uses the CastSymbol operator.
					res = this.BuildProductStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

					break;
			}

			// Labels outside 0 to 11 leave res null.
			return res;
		}
	}
}
