/*
 * Matches an expression whose arguments, after the head, contain an element of type
 * SecondaryEffectsExp, yielding one frame per such element with S1 bound to the elements before it
 * and S2 to those after it. smatch starts from an empty frame and passes down through
 * ExpandExpression, ExpandArguments, ExpandSegments and ExpandTypedForm to BindRemainder, which
 * returns the finished frame. Later matches are produced lazily by a promise that re-enters
 * ExpandSegments through call.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	public class SegmentSplice : Property
	{
		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
				return ExpandArguments((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head element is skipped, and nil yields no matches.
			if (exp != Compound.nil)
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			return ExpandSegments(exp, exp, cframe, env, globals);
		}
		
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// rframe keeps the frame without S1, so a resumed search binds a fresh S1 instead of
			// stacking on this one.
			Frame rframe = cframe;
			Flowable partialr = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, segment));
			// The bound segment is mutated here, so S1 grows past each failed position; for
			// arguments (a b c) with only b typed, S1 is empty at a and [a] at b.
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				
				if ((partialr = ExpandTypedForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return partialr.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, iseg, rframe, env, globals}));
			}
			// exp is nil here, so this yields the empty stream.
			return ExpandTypedForm(exp, cframe, env, globals);
		}
		
		public Flowable ExpandTypedForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!AMHelper.isType(TranslatorSymbols.SecondaryEffectsExp, exp.car, env, globals))
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 runs from after the typed element to the end, (c) in the example.
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// Resumes one past the matched element with S1 restarting at iseg, so the
					// example next tries c with S1 = [a b]; labels other than 0 return null.
					result = ExpandSegments((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					return result;
				
				default: 
					return result;
				
			}
		}
		
		public SegmentSplice(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = TranslatorSymbols.SecondaryEffectsExp;
			env.defineVariable(TranslatorSymbols.SecondaryEffectsExp, this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame initial = PairFrame.nil;
			result = ExpandExpression(exp, initial, env, globals);
			return result;
		}
	}
}
