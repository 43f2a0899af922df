/*
 * Matches an argument list against a pattern in one of four parallel families and rewrites it into
 * a call on an operator looked up in the closure's environment; closureid picks the family. apply
 * runs the family's Evaluate method. It scans each split point of the list and builds a lazy
 * stream of frames that bind the prefix, a head form, that form's arguments and the tail. It then
 * rewrites from the first frame, or under CallXOperatorSymbol flatmaps the rewrite over all
 * frames. Continuations are GenericInternalFunction and GenericPromise objects holding this, an
 * integer label and an object array, which call dispatches on; labels 0-2, 3-5, 6-8 and 9-11
 * belong to the Guard, Repeat, Choice and Sequence families.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ASymbol=Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace  Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
    /// <summary>
    /// The four families are line-for-line copies apart from their labels and the symbol each
    /// Compute*Product method looks up: GreaterOrEqualSymbol for Sequence, LessOrEqualSymbol for
    /// Choice, GreaterThanSymbol for Repeat and LessThanSymbol for Guard, so a change to one
    /// family's matching usually has to be repeated in the other three.
    /// </summary>
    public class StreamClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		
        /// <summary>
        /// args is the list to match and exp selects the result mode: CallXOperatorSymbol asks for
        /// a stream of every rewrite, anything else for one rewrite.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
			Flowable result = null;
			Flowable anotherResult= null;
			// closureid values 3, 2, 1 and 0 pick Sequence, Choice, Repeat and Guard; any other
			// value leaves both locals null, the empty-stream check after the switch does not
			// fire, and apply returns null.
			switch (closureid) {
				case 3: 
				anotherResult = EvaluateSequence(args,env,globals);
				// Without CallX only the head of the frame stream is used, adjoined onto the
				// closure's env so the Slot and FunctionTwo bindings become variables for
				// ComputeSequenceProduct; with CallX, label 11 applies the same rewrite to every
				// frame as the stream is consumed.
				if (anotherResult!=KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol)
						result = ComputeSequenceProduct(env.adjoin((Frame)anotherResult.getHead()),globals);
					else
						result = anotherResult.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
					// This break ends the case whichever branch ran; an empty match stream leaves
					// result null here and is resolved after the switch.
					break;
				case 2: 
				anotherResult = EvaluateChoice(args,env,globals);
				// Same shape as case 3, rewriting with ComputeChoiceProduct and using label 8 for
				// the all-frames path.
				if (anotherResult!=KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol)
						result = ComputeChoiceProduct(env.adjoin((Frame)anotherResult.getHead()),globals);
					else
						result = anotherResult.flatmap(new GenericInternalFunction(this,8,new object[]{globals}));
					break;
				case 1: 
				anotherResult = EvaluateRepeat(args,env,globals);
				// Same shape as case 3, rewriting with ComputeRepeatProduct and using label 5 for
				// the all-frames path.
				if (anotherResult!=KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol)
						result = ComputeRepeatProduct(env.adjoin((Frame)anotherResult.getHead()),globals);
					else
						result = anotherResult.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
					break;
				case 0: 
				anotherResult = EvaluateGuard(args,env,globals);
				// Same shape as case 3, rewriting with ComputeGuardProduct and using label 2 for
				// the all-frames path.
				if (anotherResult!=KStream.theEmptyStream)
					if (exp != OperatorSymbols.CallXOperatorSymbol)
						result = ComputeGuardProduct(env.adjoin((Frame)anotherResult.getHead()),globals);
					else
						result = anotherResult.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
					break;
				
			}
			// No split point matched: under CallX the answer is an empty stream, so a flatmapping
			// caller gets no rewrites; otherwise a symbol exp is returned as its own value, and
			// any other exp, null included, raises UnknownErrorException.
			if (anotherResult==KStream.theEmptyStream)
				if (exp==OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is ASymbol)
						result = exp;
					else throw new UnknownErrorException(exp==null?"Out of the language":exp.ToString());
			
			return result;
		}
		
		//the closure id. Will be used to indentify the closure between several object instances.
		private int closureid = 0;
		
		/// <summary>
		/// cid fixes the family for the life of the instance; env goes to the base ClosureAtom, and
		/// apply and call adjoin match frames onto the env member rather than onto a parameter.
		/// </summary>
		public StreamClosure3(int cid,Environment env, Globals globals):base(env){
			closureid = cid;
		}
		
        /// <summary>
        /// The scan starts with the empty PairFrame.nil and with cursor and segment start both at
        /// the head of the list, so Slot1 begins as an empty prefix.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp,Environment env,Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            return InterleaveSequence(exp,exp,aFrame,env,globals);
        }
		
        /// <summary>
        /// exp is the cursor and iseg the fixed start of the list; Slot1 covers the elements from
        /// iseg up to, not including, exp. For args (a (F x y) b), where F is BitAndSymbol, Slot1
        /// covers (a) once the cursor reaches ((F x y) b).
        /// </summary>
        public Flowable InterleaveSequence(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // frameList keeps the frame as it arrived, without this call's Slot1 binding, because
            // the promise restarts the scan one position later and binds Slot1 again with a fresh
            // segment.
            Frame frameList = cframe;
            Flowable aStream = null;
            // aSegment is bound once and then moved forward with setEnd as the cursor advances, so
            // the single binding in cframe always describes the prefix before the current
            // position.
            SegmentAtom aSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,aSegment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The first position whose element matches returns at once: its frames are
                // interleaved with a promise (label 10) that resumes the scan at exp.cdr, so later
                // split points are only explored when the stream is forced that far.
                if ((aStream=EvaluateSequenceHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    return aStream.interleave(new GenericPromise(this,10,new object[]{exp,iseg,frameList,env,globals}));
                }
                exp = exp.cdr;
                aSegment.setEnd(exp);
            };
			
            // Reached only when the cursor is nil; EvaluateSequenceHead then returns the empty
            // stream, which is how an unmatched list reports failure.
            return EvaluateSequenceHead(exp,cframe,env,globals);
        }
		
        /// <summary>
        /// Tests the element at the cursor; each frame it yields continues through label 9, which
        /// carries exp.cdr so EvaluateSequenceFrame can bind the tail after the matched element.
        /// </summary>
        public Flowable EvaluateSequenceHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
			
            return EvaluateSequenceItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
        }
		
        /// <summary>
        /// Adds the fourth and last binding: Slot2 covers the whole tail after the matched element,
        /// from exp through to nil.
        /// </summary>
        public Flowable EvaluateSequenceFrame(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindSequenceSegment(exp,exp,cframe,env,globals);
        }
		
        /// <summary>
        /// The extended frame is returned directly as the Flowable result of the match.
        /// </summary>
        public Flowable BindSequenceSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        /// <summary>
        /// A null from wfeCheckExpression rejects the element; any other result is cast to
        /// Compound, so it has to be a list for the cast to succeed.
        /// </summary>
        public Flowable EvaluateSequenceItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp checkedExp;
            if ((checkedExp=WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateSequenceForm((Compound) checkedExp,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
		
        /// <summary>
        /// An element matches only if it is a non-empty list whose car is BitAndSymbol, either bare
        /// or as a typed expression whose getExpression is BitAndSymbol; anything else yields the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateSequenceForm(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
            else if (!(exp.car.equalp(OperatorSymbols.BitAndSymbol)) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
                return KStream.theEmptyStream;
			
            // FunctionTwoSymbol gets the car itself, typed wrapper included, and the rest of the
            // form becomes Slot3 in BindSequenceRemainder. For the element (F x y), FunctionTwo is
            // F and Slot3 covers (x y).
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
            exp = exp.cdr;
            return BindSequenceRemainder(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindSequenceRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        /// <summary>
        /// Builds the replacement inside out: the value of FunctionTwoSymbol is applied to Slot3's
        /// elements, that result is put in a one-item list and passed to the value of ParenSymbol,
        /// the outcome is consed onto Slot2's elements, Slot1's elements are combined in front with
        /// appendFunc, and the whole list goes to the value of GreaterOrEqualSymbol. For (a (F x y)
        /// b) the list has the shape (a P b), with P the ParenSymbol result for F applied to (x y).
        /// </summary>
        public Flowable ComputeSequenceProduct(Environment env,Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
        }
		
        /// <summary>
        /// Same scan as EvaluateSequence; Choice scans resume through label 7 and continue matched
        /// elements through label 6.
        /// </summary>
        public Flowable EvaluateChoice(Compound exp,Environment env,Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            return InterleaveChoice(exp,exp,aFrame,env,globals);
        }
		
        public Flowable InterleaveChoice(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frameList = cframe;
            Flowable aStream = null;
            SegmentAtom aSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,aSegment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((aStream=EvaluateChoiceHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // Label 7 restarts this scan at exp.cdr with the untouched frameList.
                    return aStream.interleave(new GenericPromise(this,7,new object[]{exp,iseg,frameList,env,globals}));
                }
                exp = exp.cdr;
                aSegment.setEnd(exp);
            };
			
            return EvaluateChoiceHead(exp,cframe,env,globals);
        }
		
        public Flowable EvaluateChoiceHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
			
            // Label 6 sends each frame to EvaluateChoiceFrame, which binds Slot2 to the tail after
            // the matched element.
            return EvaluateChoiceItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
        }
		
        public Flowable EvaluateChoiceFrame(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindChoiceSegment(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindChoiceSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        public Flowable EvaluateChoiceItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp checkedExp;
            if ((checkedExp=WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateChoiceForm((Compound) checkedExp,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
		
        /// <summary>
        /// Same acceptance rule as EvaluateSequenceForm: a non-empty list headed by BitAndSymbol,
        /// bare or typed.
        /// </summary>
        public Flowable EvaluateChoiceForm(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
            else if (!(exp.car.equalp(OperatorSymbols.BitAndSymbol)) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
                return KStream.theEmptyStream;
			
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
            exp = exp.cdr;
            return BindChoiceRemainder(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindChoiceRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        /// <summary>
        /// Same construction as ComputeSequenceProduct; only the outer operator differs, being the
        /// value of LessOrEqualSymbol.
        /// </summary>
        public Flowable ComputeChoiceProduct(Environment env,Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
        }
		
        /// <summary>
        /// Same scan as EvaluateSequence; Repeat scans resume through label 4 and continue matched
        /// elements through label 3.
        /// </summary>
        public Flowable EvaluateRepeat(Compound exp,Environment env,Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            return InterleaveRepeat(exp,exp,aFrame,env,globals);
        }
		
        public Flowable InterleaveRepeat(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frameList = cframe;
            Flowable aStream = null;
            SegmentAtom aSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,aSegment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((aStream=EvaluateRepeatHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // Label 4 restarts this scan at exp.cdr with the untouched frameList.
                    return aStream.interleave(new GenericPromise(this,4,new object[]{exp,iseg,frameList,env,globals}));
                }
                exp = exp.cdr;
                aSegment.setEnd(exp);
            };
			
            return EvaluateRepeatHead(exp,cframe,env,globals);
        }
		
        public Flowable EvaluateRepeatHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
			
            // Label 3 sends each frame to EvaluateRepeatFrame, which binds Slot2 to the tail after
            // the matched element.
            return EvaluateRepeatItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
        }
		
        public Flowable EvaluateRepeatFrame(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindRepeatSegment(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindRepeatSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        public Flowable EvaluateRepeatItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp checkedExp;
            if ((checkedExp=WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateRepeatForm((Compound) checkedExp,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
		
        public Flowable EvaluateRepeatForm(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
            else if (!(exp.car.equalp(OperatorSymbols.BitAndSymbol)) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
                return KStream.theEmptyStream;
			
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
            exp = exp.cdr;
            return BindRepeatRemainder(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindRepeatRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        /// <summary>
        /// Same construction as ComputeSequenceProduct; only the outer operator differs, being the
        /// value of GreaterThanSymbol.
        /// </summary>
        public Flowable ComputeRepeatProduct(Environment env,Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
        }
		
        /// <summary>
        /// Same scan as EvaluateSequence; Guard scans resume through label 1 and continue matched
        /// elements through label 0.
        /// </summary>
        public Flowable EvaluateGuard(Compound exp,Environment env,Globals globals)
        {
            Frame aFrame = PairFrame.nil;
            return InterleaveGuard(exp,exp,aFrame,env,globals);
        }
		
        public Flowable InterleaveGuard(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            Frame frameList = cframe;
            Flowable aStream = null;
            SegmentAtom aSegment = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol,aSegment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((aStream=EvaluateGuardHead(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // Label 1 restarts this scan at exp.cdr with the untouched frameList.
                    return aStream.interleave(new GenericPromise(this,1,new object[]{exp,iseg,frameList,env,globals}));
                }
                exp = exp.cdr;
                aSegment.setEnd(exp);
            };
			
            return EvaluateGuardHead(exp,cframe,env,globals);
        }
		
        public Flowable EvaluateGuardHead(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
			
            // Label 0 sends each frame to EvaluateGuardFrame, which binds Slot2 to the tail after
            // the matched element.
            return EvaluateGuardItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
        }
		
        public Flowable EvaluateGuardFrame(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindGuardSegment(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindGuardSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        public Flowable EvaluateGuardItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Sexp checkedExp;
            if ((checkedExp=WfeHelper.wfeCheckExpression(exp)) != null)
                return EvaluateGuardForm((Compound) checkedExp,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
		
        public Flowable EvaluateGuardForm(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return KStream.theEmptyStream;
            else if (!(exp.car.equalp(OperatorSymbols.BitAndSymbol)) && (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.BitAndSymbol)))
                return KStream.theEmptyStream;
			
            cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol,exp.car));
            exp = exp.cdr;
            return BindGuardRemainder(exp,exp,cframe,env,globals);
        }
		
        public Flowable BindGuardRemainder(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
		
        /// <summary>
        /// Same construction as ComputeSequenceProduct; only the outer operator differs, being the
        /// value of LessThanSymbol.
        /// </summary>
        public Flowable ComputeGuardProduct(Environment env,Globals globals)
        {
            return env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc,env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc,Compound.nil))),null,globals);
        }
		
        /// <summary>
        /// Dispatches every continuation created in this class; state is the array fixed when the
        /// GenericInternalFunction or GenericPromise was built, and its element order must match
        /// the casts in each case.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label) {
                // Labels 0, 3, 6 and 9 receive a frame yielded by the family's Evaluate*Item as
                // arg; state holds the tail after the matched element, env and globals, in that
                // order.
                case 0:
                result = EvaluateGuardFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                // Labels 1, 4, 7 and 10 are promises and ignore arg: state is the cursor, iseg,
                // frameList, env and globals, and the scan restarts one element past the cursor
                // that already matched, so that split point is not produced twice.
                case 1:
                result = InterleaveGuard(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                // Labels 2, 5, 8 and 11 serve the CallX path of apply: the head of arg is the
                // frame, adjoined onto the closure's env and stored in the static
                // InternalFunction.addjoinresult before use; state holds only globals.
                case 2:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ComputeGuardProduct(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 3:
                result = EvaluateRepeatFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 4:
                result = InterleaveRepeat(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ComputeRepeatProduct(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 6:
                result = EvaluateChoiceFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 7:
                result = InterleaveChoice(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ComputeChoiceProduct(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 9:
                result = EvaluateSequenceFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 10:
                result = InterleaveSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 11:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = ComputeSequenceProduct(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
            }
            // A label outside 0-11 leaves result null.
            return result;
        }
    }
}
