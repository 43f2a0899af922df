/*
 * Produces a result stream from an argument list by finding an element whose head is the
 * conditional operator symbol and rebuilding the list around it with one of four operators, chosen
 * by the closure id. For each id a matcher walks the list and yields a lazy stream of frames, one
 * per possible split. Each frame binds Slot1 to the prefix, FunctionTwo to the matched element's
 * head, Slot3 to that element's arguments and Slot2 to the tail after it. The scan interleaves the
 * match at the current prefix length with a promise that resumes one element later, and each
 * element match is flatmapped through continuations that call() dispatches by integer label. A
 * build method adjoins a frame to the closure's environment, looks the slots up and applies the
 * operator to the rebuilt list, while apply picks between the first frame only and every frame.
 */
namespace Zenletia.Evaluator.Rules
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
    
    #pragma warning disable CS0219, CS1685
    
    	/// <summary>
    	/// Extends ClosureAtom; call and apply both work against the inherited env field and use
    	/// the frames found here only through adjoin.
    	/// </summary>
    	public class QueryClosure17: ClosureAtom
    	{

    	/// <summary>
    	/// Entry for closure id 3. It starts from the empty frame PairFrame.nil, with the whole
    	/// list as both the scan position and the start of the Slot1 prefix.
    	/// </summary>
    	public Flowable EvaluateSequence (Compound exp,Environment env, Globals globals)
    		{
    	Frame cframe = PairFrame.nil;
    return EvaluateSequenceInFrame(exp,exp,cframe,env,globals);}
    	/// <summary>
    	/// Yields frames for every split point at or after exp. iseg stays fixed at the list start,
    	/// while exp marks where the prefix ends.
    	/// </summary>
    	public Flowable EvaluateSequenceInFrame (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	// myframe keeps the frame without the Slot1 binding, so a resumed scan adds a fresh Slot1
    	// instead of stacking a second one.
    	Frame myframe = cframe;
    		 Flowable mypromise = null;
    		// This one SegmentAtom is changed in place by setEnd as the loop advances, so the
    		// Slot1 binding already in cframe grows with it. Frames are only kept when a match
    		// returns, and the loop stops there, so no kept frame sees a later setEnd.
    		SegmentAtom segatom = new SegmentAtom(iseg, exp);
    	cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
    	// Tries prefix lengths 0, 1, 2 and so on. The first length whose element matches returns
    	// its frames interleaved with a label 10 promise that restarts the scan one element
    	// further on. For (a (C x) b (C y)), with C the conditional symbol, prefix () fails on a
    	// and prefix (a) matches with Slot3 (x) and Slot2 (b (C y)). The promise later finds
    	// prefix (a (C x) b) with Slot3 (y) and Slot2 (). Reaching nil with no match ends in the
    	// empty stream.
    	for (; (exp != Compound.nil); exp = exp.cdr, segatom.setEnd(exp))
    
    	if ((mypromise=EvaluateSequenceRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
    return mypromise.interleave(new GenericPromise(this,10, new object[] { exp, iseg, myframe, env, globals }));	return EvaluateSequenceRest(exp,cframe,env,globals);}
    	/// <summary>
    	/// Matches the element at exp.car. The label 9 continuation passes each frame it yields,
    	/// together with the tail after that element, to EvaluateSequenceFrom. An empty list gives
    	/// the empty stream.
    	/// </summary>
    	public Flowable EvaluateSequenceRest (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil) ) 
    return EvaluateItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9, new object[] { exp.cdr, env, globals }));
    	else 
    		return KStream.theEmptyStream;}

    	public Flowable EvaluateSequenceFrom (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	return BindSequenceSegment(exp,exp,cframe,env,globals);}
    	/// <summary>
    	/// Binds Slot2 to everything after the matched element up to nil and returns the extended
    	/// frame itself as the result.
    	/// </summary>
    	public Flowable BindSequenceSegment (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}

    	/// <summary>
    	/// An element rejected by WfeHelper.wfeCheckExpression gives the empty stream. One it
    	/// accepts is handled as a Compound.
    	/// </summary>
    	public Flowable EvaluateItem (Sexp exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
    return EvaluateItemCompound((Compound)exp,cframe,env,globals);	return KStream.theEmptyStream;}

    	/// <summary>
    	/// Accepts a non-empty compound whose head is ConditionalSymbol itself or a typed
    	/// expression wrapping it; any other head gives the empty stream.
    	/// </summary>
    	public Flowable EvaluateItemCompound (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil)) 
    	{
    	// FunctionTwoSymbol is bound to the head as written, so a typed wrapper is kept in the
    	// binding.
    	if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
    	if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
    return KStream.theEmptyStream;	cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
    	// Drops the head, so Slot3 receives only the element's arguments.
    	exp = exp.cdr;
    	}
    	else 
    		return KStream.theEmptyStream;
    return BindItemSegment(exp,exp,cframe,env,globals);	}

    	public Flowable BindItemSegment (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	/// <summary>
    	/// Rebuilds the argument list from the bindings adjoined into env and applies
    	/// MultiplySymbol's value to it.
    	/// </summary>
    	public Flowable BuildCombinedStream (Environment env, Globals globals)
    		{
    	// Working from the inside out, FunctionTwo's value is applied to Slot3's items. Paren's
    	// value is then applied to that result after it is crossed with consFunc onto nil. The
    	// outcome is crossed with consFunc onto Slot2, and Slot1 is joined in front with
    	// appendFunc. Each apply gets null as its exp argument.
    	return env.lookupVariable(OperatorSymbols.MultiplySymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
    }

    	/// <summary>
    	/// Entry for closure id 2. It is the same matcher as EvaluateSequence, but uses
    	/// continuation labels 6, 7 and 8 and builds with SubtractSymbol.
    	/// </summary>
    	public Flowable EvaluateSegments (Compound exp,Environment env, Globals globals)
    		{
    	Frame cframe = PairFrame.nil;
    return EvaluateSegmentsInFrame(exp,exp,cframe,env,globals);}
    	public Flowable EvaluateSegmentsInFrame (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	// As in EvaluateSequenceInFrame, this is the frame without Slot1, kept for the label 7
    	// promise.
    	Frame myframe = cframe;
    		 Flowable mypromise = null;
    		SegmentAtom segatom = new SegmentAtom(iseg, exp);
    	cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
    	// Same prefix scan as the sequence matcher; a match is interleaved with a label 7 promise
    	// that resumes after the matched position.
    	for (; (exp != Compound.nil); exp = exp.cdr, segatom.setEnd(exp))
    
    	if ((mypromise=EvaluateSegmentRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
    return mypromise.interleave(new GenericPromise(this,7, new object[] { exp, iseg, myframe, env, globals }));	return EvaluateSegmentRest(exp,cframe,env,globals);}
    	/// <summary>
    	/// Label 6 sends each frame from the element match to EvaluateSegmentsFrom along with the
    	/// tail.
    	/// </summary>
    	public Flowable EvaluateSegmentRest (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil) ) 
    return EvaluateSegmentItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6, new object[] { exp.cdr, env, globals }));
    	else 
    		return KStream.theEmptyStream;}

    	public Flowable EvaluateSegmentsFrom (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	return BindSegmentsTail(exp,exp,cframe,env,globals);}
    	public Flowable BindSegmentsTail (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	public Flowable EvaluateSegmentItem (Sexp exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
    return EvaluateSegmentHead((Compound)exp,cframe,env,globals);	return KStream.theEmptyStream;}

    	/// <summary>
    	/// Same head test and bindings as EvaluateItemCompound.
    	/// </summary>
    	public Flowable EvaluateSegmentHead (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil)) 
    	{
    	if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
    	if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
    return KStream.theEmptyStream;	cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
    	exp = exp.cdr;
    	}
    	else 
    		return KStream.theEmptyStream;
    return BindSegmentItems(exp,exp,cframe,env,globals);	}

    	public Flowable BindSegmentItems (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	/// <summary>
    	/// Applies SubtractSymbol's value to the list rebuilt the same way as in
    	/// BuildCombinedStream.
    	/// </summary>
    	public Flowable BuildSegmentStream (Environment env, Globals globals)
    		{
    	return env.lookupVariable(OperatorSymbols.SubtractSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
    }

    	/// <summary>
    	/// Entry for closure id 1. It uses labels 3, 4 and 5 and builds with AddSymbol in
    	/// BuildFrameStream.
    	/// </summary>
    	public Flowable EvaluateFrames (Compound exp,Environment env, Globals globals)
    		{
    	Frame cframe = PairFrame.nil;
    return EvaluateFramesInFrame(exp,exp,cframe,env,globals);}
    	public Flowable EvaluateFramesInFrame (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	Frame myframe = cframe;
    		 Flowable mypromise = null;
    		SegmentAtom segatom = new SegmentAtom(iseg, exp);
    	cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
    	// Same prefix scan; a match is interleaved with a label 4 promise that restarts after the
    	// matched position.
    	for (; (exp != Compound.nil); exp = exp.cdr, segatom.setEnd(exp))
    
    	if ((mypromise=EvaluateFramesRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
    return mypromise.interleave(new GenericPromise(this,4, new object[] { exp, iseg, myframe, env, globals }));	return EvaluateFramesRest(exp,cframe,env,globals);}
    	/// <summary>
    	/// Label 3 sends each frame, with the tail, on to EvaluateFramesFrom for the Slot2 binding.
    	/// </summary>
    	public Flowable EvaluateFramesRest (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil) ) 
    return EvaluateFrameItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3, new object[] { exp.cdr, env, globals }));
    	else 
    		return KStream.theEmptyStream;}

    	public Flowable EvaluateFramesFrom (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	return BindFramesSegment(exp,exp,cframe,env,globals);}
    	public Flowable BindFramesSegment (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));}

    	public Flowable EvaluateFrameItem (Sexp exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
    return EvaluateFrameCompound((Compound)exp,cframe,env,globals);	return KStream.theEmptyStream;}

    	/// <summary>
    	/// Same head test and bindings as EvaluateItemCompound.
    	/// </summary>
    	public Flowable EvaluateFrameCompound (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil)) 
    	{
    	if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
    	if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
    return KStream.theEmptyStream;	cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
    	exp = exp.cdr;
    	}
    	else 
    		return KStream.theEmptyStream;
    return BindFrameItems(exp,exp,cframe,env,globals);	}

    	public Flowable BindFrameItems (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	/// <summary>
    	/// Applies AddSymbol's value to the list rebuilt the same way as in BuildCombinedStream.
    	/// </summary>
    	public Flowable BuildFrameStream (Environment env, Globals globals)
    		{
    	return env.lookupVariable(OperatorSymbols.AddSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
    }

    	/// <summary>
    	/// Entry for closure id 0. It uses labels 0, 1 and 2 and builds with ShiftRightSymbol.
    	/// </summary>
    	public Flowable EvaluateExpressions (Compound exp,Environment env, Globals globals)
    		{
    	Frame cframe = PairFrame.nil;
    return EvaluateExpressionsInFrame(exp,exp,cframe,env,globals);}
    	public Flowable EvaluateExpressionsInFrame (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	Frame myframe = cframe;
    		 Flowable mypromise = null;
    		SegmentAtom segatom = new SegmentAtom(iseg, exp);
    	cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segatom));
    	// Same prefix scan, except it calls EvaluateExpressionItem directly with the current
    	// position; a match is interleaved with a label 1 promise.
    	for (; (exp != Compound.nil); exp = exp.cdr, segatom.setEnd(exp))
    
    	if ((mypromise=EvaluateExpressionItem(exp,cframe,env,globals)) != KStream.theEmptyStream)
    return mypromise.interleave(new GenericPromise(this,1, new object[] { exp, iseg, myframe, env, globals }));	return EvaluateExpressionItem(exp,cframe,env,globals);}
    	/// <summary>
    	/// Plays the part of the other Rest methods: it matches exp.car and sends each frame, with
    	/// the tail, through label 0.
    	/// </summary>
    	public Flowable EvaluateExpressionItem (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil) ) 
    return EvaluateExpressionValue(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0, new object[] { exp.cdr, env, globals }));
    	else 
    		return KStream.theEmptyStream;}

    	public Flowable EvaluateExpressionsFrom (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	return BindExpressionsTail(exp,exp,cframe,env,globals);}
    	public Flowable BindExpressionsTail (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	public Flowable EvaluateExpressionValue (Sexp exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
    return EvaluateExpressionHead((Compound)exp,cframe,env,globals);	return KStream.theEmptyStream;}

    	/// <summary>
    	/// Same head test and bindings as EvaluateItemCompound.
    	/// </summary>
    	public Flowable EvaluateExpressionHead (Compound exp,Frame cframe,Environment env, Globals globals)
    		{
    	if ((exp != Compound.nil)) 
    	{
    	if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
    	if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
    return KStream.theEmptyStream;	cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
    	exp = exp.cdr;
    	}
    	else 
    		return KStream.theEmptyStream;
    return BindExpressionItems(exp,exp,cframe,env,globals);	}

    	public Flowable BindExpressionItems (Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
    		{
    	return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
    		}

    	/// <summary>
    	/// Applies ShiftRightSymbol's value to the list rebuilt the same way as in
    	/// BuildCombinedStream.
    	/// </summary>
    	public Flowable BuildExpressionStream (Environment env, Globals globals)
    		{
    	return env.lookupVariable(OperatorSymbols.ShiftRightSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
    }

        

        /// <summary>
        /// Runs deferred stream work. label picks the step, and state holds the values captured
        /// when the GenericPromise or GenericInternalFunction was made. Labels 0, 3, 6 and 9
        /// receive a matched frame in arg and bind Slot2. Labels 1, 4, 7 and 10 ignore arg and
        /// restart the prefix scan at the element after state[0]. Labels 2, 5, 8 and 11 build a
        /// result from the frame in arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _res_ = null;
    				switch(label){
    				case 0: 
    					_res_ = EvaluateExpressionsFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
    				case 1: 
    					// state[0] is the position that matched, so its cdr is one element past
    					// it. state[2] is the frame saved without Slot1.
    					_res_ = EvaluateExpressionsInFrame(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
    				case 2: 
    					// The frame is taken from arg.getHead() and adjoined to the closure's own
    					// env. The new environment is stored in the static
    					// InternalFunction.addjoinresult before the build reads it, so that shared
    					// field holds the environment of the latest such build.
    					InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
    _res_ = BuildExpressionStream(InternalFunction.addjoinresult,(Globals)state[0]); break;
    				case 3: 
    					_res_ = EvaluateFramesFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
    				case 4: 
    					_res_ = EvaluateFramesInFrame(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
    				case 5: 
    					// Same as label 2, but for the id 1 rule.
    					InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
    _res_ = BuildFrameStream(InternalFunction.addjoinresult,(Globals)state[0]); break;
    				case 6: 
    					_res_ = EvaluateSegmentsFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
    				case 7: 
    					_res_ = EvaluateSegmentsInFrame(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
    				case 8: 
    					// Same as label 2, but for the id 2 rule.
    					InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
    _res_ = BuildSegmentStream(InternalFunction.addjoinresult,(Globals)state[0]); break;
    				case 9: 
    					_res_ = EvaluateSequenceFrom((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]); break;
    				case 10: 
    					_res_ = EvaluateSequenceInFrame(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]); break;
    				case 11: 
    					// Same as label 2, but for the id 3 rule.
    					InternalFunction.addjoinresult= env.adjoin((Frame)arg.getHead());
    _res_ = BuildCombinedStream(InternalFunction.addjoinresult,(Globals)state[0]); break;
    				}
    				return _res_;}
    	
        /// <summary>
        /// Selects the rule apply runs: 3 is EvaluateSequence with Multiply, 2 is EvaluateSegments
        /// with Subtract, 1 is EvaluateFrames with Add, and 0 is EvaluateExpressions with
        /// ShiftRight.
        /// </summary>
        private int closureid = 0;

        /// <summary>
        /// cid is kept in closureid, and env goes to the base ClosureAtom.
        /// </summary>
        public QueryClosure17(int cid, Environment env, Globals globals):base(env){
            this.closureid = cid;
        }

        /// <summary>
        /// args is the list to match; exp decides how results are produced and what happens when
        /// nothing matches.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Flowable _res_ = null;
            Flowable _mres_ = null;
            switch(this.closureid){
            case 3: 
                _mres_ = EvaluateSequence(args,this.env,globals);
                // Without CallXOperatorSymbol only the first frame is used and built on the spot.
                // With it, every frame goes through label 11, so each split point gives its own
                // result stream.
                if(_mres_!=KStream.theEmptyStream)
                    if(exp!=OperatorSymbols.CallXOperatorSymbol)
                        _res_ = BuildCombinedStream(this.env.adjoin(_mres_.getHead()),globals); 
                    else{
                        _res_ = _mres_.flatmap(new GenericInternalFunction(this,11, new object[]{
                            globals
                        }));
                        }
            break;
            case 2: 
                _mres_ = EvaluateSegments(args,this.env,globals);
                // Same choice as id 3, using label 8 for the all-frames case.
                if(_mres_!=KStream.theEmptyStream)
                    if(exp!=OperatorSymbols.CallXOperatorSymbol)
                        _res_ = BuildSegmentStream(this.env.adjoin(_mres_.getHead()),globals); 
                    else{
                        _res_ = _mres_.flatmap(new GenericInternalFunction(this,8, new object[]{
                            globals
                        }));
                        }
            break;
            case 1: 
                _mres_ = EvaluateFrames(args,this.env,globals);
                // Same choice as id 3, using label 5 for the all-frames case.
                if(_mres_!=KStream.theEmptyStream)
                    if(exp!=OperatorSymbols.CallXOperatorSymbol)
                        _res_ = BuildFrameStream(this.env.adjoin(_mres_.getHead()),globals); 
                    else{
                        _res_ = _mres_.flatmap(new GenericInternalFunction(this,5, new object[]{
                            globals
                        }));
                        }
            break;
            case 0: 
                _mres_ = EvaluateExpressions(args,this.env,globals);
                // Same choice as id 3, using label 2 for the all-frames case.
                if(_mres_!=KStream.theEmptyStream)
                    if(exp!=OperatorSymbols.CallXOperatorSymbol)
                        _res_ = BuildExpressionStream(this.env.adjoin(_mres_.getHead()),globals); 
                    else{
                        _res_ = _mres_.flatmap(new GenericInternalFunction(this,2, new object[]{
                            globals
                        }));
                        }
            break;
            }
            // When no frame was found, CallXOperatorSymbol gets the empty stream and a SymbolAtom
            // exp is returned unchanged. Anything else throws UnknownErrorException carrying exp's
            // text, or "Out of the language" when exp is null.
            if(_mres_==KStream.theEmptyStream)
                    if(exp==OperatorSymbols.CallXOperatorSymbol)
                        _res_ = KStream.theEmptyStream; 
                    else if(exp is SymbolAtom)
                        _res_ = exp; 
                    else
                        throw new UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
            return _res_;
        }
    }
}
