/*
 * Recognises expressions shaped like return statements and yields a stream of binding frames, one
 * for each way an expression matches. smatch starts from an empty frame, and MatchAlternatives
 * tries four shapes in order: a $return form, a $block form containing a return statement, an $if
 * on TRUE followed by a return statement, and a three-argument $if on FALSE whose third argument
 * is a return statement. Each later alternative is wrapped in a GenericPromise holding a numeric
 * label and saved arguments, and call dispatches on that label to build it. Shapes after the first
 * are therefore only attempted when the interleaved stream is forced that far.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	using Flowable = Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Kablok.Runtime.evaluator.streams.KStream;
	using Forzable = Kablok.Runtime.evaluator.streams.Forzable;
	
	using Sexp = Kablok.Runtime.parser.sexpressions.Sexp;
	using compounds = Kablok.Runtime.parser.sexpressions.compounds;
	using atoms = Kablok.Runtime.parser.sexpressions.atoms;
	
	using Globals = Kablok.Runtime.evaluator.Globals;
	using WfeHelper = Kablok.Runtime.matcher.WfeHelper;
	using AMHelper = Kablok.Runtime.matcher.AMHelper;
	using Environment = Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Kablok.Runtime.evaluator.environments.Binding;
	
	using GenericPromise = Kablok.Runtime.utils.GenericPromise;
	using DelayedCallInterface = Kablok.Runtime.utils.DelayedCallInterface;
	
	public class PatternMatcher : atoms.Property
	{
		public  Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The $return match is built at once. The label-3 promise defers the $block attempt,
			// which in turn chains the two $if alternatives through labels 2 and 1 in call.
			return MatchReturn(exp, cframe, env, globals).interleave((Forzable) new GenericPromise(this, 3,  new object[] {exp, cframe, env, globals}));
		}
		
		public  Flowable TryIfFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
				  MatchIfFalse(exp, cframe, env, globals); 
		}
        public  Flowable TryIfTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
				  MatchIfTrue(exp, cframe, env, globals); 
		}
        public  Flowable TryBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
				  MatchBlock(exp, cframe, env, globals); 
		}
        public  Flowable MatchIfFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// wfeFunctorCheckExpression gives null unless exp is headed by $if; otherwise the
				// cdr of its result is the argument list.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null)
					return 
						  MatchIfFalseArgs(((compounds.Compound) exp).cdr, cframe, env, globals); 
			}
			return 
				  KStream.theEmptyStream; 
		}
        public  Flowable MatchIfFalseArgs(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly three arguments: the first must equal FALSE, the second is not
			// inspected, and the third must be a return statement. On success the incoming frame
			// is returned with no new bindings.
			if (exp.Length() == 3)
				if (!exp.car.equalp(Globals.FALSE))
					return 
						  KStream.theEmptyStream; 
				else
				{
					exp = exp.cdr;
					exp = exp.cdr;
				    	if (!AMHelper.isType(TransformSymbols.ReturnStatement, exp.car, env, globals))
						return 
						  KStream.theEmptyStream; 
					
					exp = exp.cdr;
					return 
						  cframe; 
				}
			else
				return KStream.theEmptyStream;; 
		}
        public  Flowable MatchIfTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarIf)) != null)
					return 
						  MatchIfTrueArgs(((compounds.Compound) exp).cdr, cframe, env, globals); 
			}
			return KStream.theEmptyStream; 
		}
        public  Flowable MatchIfTrueArgs(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Shape is ($if TRUE stmt rest...). Each nil test comes before the car is read, so a
			// short argument list yields the empty stream.
			if (exp != compounds.Compound.nil && exp.car.equalp(Globals.TRUE))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream; 
			
			if (exp != compounds.Compound.nil)
			{
			    	if (!AMHelper.isType(TransformSymbols.ReturnStatement, exp.car, env, globals))
					return KStream.theEmptyStream; 
				    
				exp = exp.cdr;
			}
			else
				return 
					  KStream.theEmptyStream; 
			
			// exp now starts after the return statement, so ($if TRUE r x y) binds S1 to (x y).
			return 
				  BindIfTrueRest(exp, exp, cframe, env, globals); 
		}
        public  Flowable BindIfTrueRest(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe.addBinding(new Binding(TransformSymbols.S1, 
											(Flowable) new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
        public  Flowable MatchBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarBlock)) != null)
					return 
						  MatchBlockArgs(((compounds.Compound) exp).cdr, cframe, env, globals); 
			}
			return KStream.theEmptyStream; 
		}
        public  Flowable MatchBlockArgs(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
				  MatchBlockSegment(exp, exp, cframe, env, globals); 
		}
        /// <summary>
        /// Enumerates each split of the block body around an element that is a return statement: S1
        /// holds the elements from iseg up to that element, and S2 holds the elements after it. The
        /// segment object is shared with the S1 binding, and setEnd moves its end forward as the
        /// scan advances, so S1 grows without being rebound.
        /// </summary>
        public  Flowable MatchBlockSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A resumed scan starts from this frame rather than from one that already binds S1.
			Frame originalFrame = cframe; 
			Flowable result = null; 
			atoms.SegmentAtom segment = new atoms.SegmentAtom(iseg, exp); 
			
			cframe = cframe.addBinding(new Binding(TransformSymbols.S1, (Flowable) segment)); 
			
			// Example ($block a r1 b r2 c), where r1 and r2 are return statements. a fails; r1
			// matches with S1=(a) and S2=(b r2 c). Forcing the label-0 promise resumes at b and
			// then yields S1=(a r1 b) and S2=(c).
			for (; exp != compounds.Compound.nil; segment.setEnd(exp = exp.cdr))
			if ((result = MatchBlockReturn(exp, cframe, env, globals)) != KStream.theEmptyStream)
				return result.interleave((Forzable) new GenericPromise(this, 0,  new object[] {exp, iseg, originalFrame, env, globals})); 
			
			// Reached only when the list is exhausted, where MatchBlockReturn returns the empty
			// stream.
			return 
				  MatchBlockReturn(exp, cframe, env, globals); 
		}
        public  Flowable MatchBlockReturn(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the current element is a return statement; S2 is then bound to
			// the elements after it.
			if (exp != compounds.Compound.nil)
			{
			    	if (!AMHelper.isType(TransformSymbols.ReturnStatement, exp.car, env, globals))
					return KStream.theEmptyStream; 
				    
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream; 
			
			return 
				  BindBlockRest(exp, exp, cframe, env, globals); 
		}
        public  Flowable BindBlockRest(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{return cframe.addBinding(new Binding(TransformSymbols.S2, 
											(Flowable) new atoms.SegmentAtom(exp, compounds.Compound.nil)));
		}
        public  Flowable MatchReturn(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformSymbols.DollarReturn)) != null)
					return 
						  MatchReturnArgs(((compounds.Compound) exp).cdr, cframe, env, globals); 
			}
			return KStream.theEmptyStream; 
		}
        public  Flowable MatchReturnArgs(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
				  BindReturnValue(exp, exp, cframe, env, globals); 
		}
        public  Flowable BindReturnValue(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// RetVal covers the whole argument list from its first argument to the end, so
			// ($return) binds an empty segment.
			return cframe.addBinding(new Binding(TransformSymbols.RetVal, 
											(Flowable) new atoms.SegmentAtom(exp, compounds.Compound.nil))); 
		}
        /// <summary>
        /// Builds a deferred alternative for a GenericPromise. Label 0 resumes the block scan one
        /// element past state[0]. Label 3 tries $block and defers label 2. Label 2 tries the TRUE
        /// $if and defers label 1. Label 1 tries the FALSE $if last.
        /// </summary>
        public override  Flowable call (int label, System.Object[] state, Sexp arg)
		{ 
			Flowable result = null; 
			switch (label) 
			{ 
				case 0:   
					result =
					  MatchBlockSegment(((compounds.Compound) state[0]).cdr, (compounds.Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);  
					break;
				case 1:   
					result =
					  TryIfFalse((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);  
					break;
				case 2:   
					result =
					  TryIfTrue((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 1,  new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
				case 3:   
					result =
					  TryBlock((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave((Forzable) new GenericPromise(this, 2,  new object[] {(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
			}; 
			return result; 
		}
		/// <summary>
		/// Stores e and g, then registers this instance in e under ReturnStatement. That symbol is
		/// also its type and the one passed to every isType check above.
		/// </summary>
		public  PatternMatcher(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
            		this.type = TransformSymbols.ReturnStatement;
	    		this.env.defineVariable(TransformSymbols.ReturnStatement, this);
		}
		public override  Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable r = null;
			// Because matching starts from the empty PairFrame, each result frame holds only the
			// bindings this class adds: RetVal, S1 or S2, or none for the FALSE $if.
			Frame s = PairFrame.nil;
			r = MatchAlternatives(exp, s, env, globals);
			return r;
		}
	} 
	
}
