/*
 * Matches an expression against several alternative patterns and returns the frames of variable
 * bindings from every successful match as one combined stream. smatch starts from the empty frame,
 * and MatchExpression tries the DollarThrow form first. The remaining alternatives (DollarBlock,
 * then two DollarIf shapes) are deferred as GenericPromise objects, and their labels are
 * dispatched back through call. A failed alternative yields KStream.theEmptyStream; a success
 * yields the incoming frame or the frame returned by addBinding. The constructor defines the
 * instance in the environment under ThrowStatement, the symbol the isType checks also pass.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex
{
	public class SpecialFormMatcher:Property
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame rl=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t=null;
			t=MatchDefineEntry(exp,cframe,env,globals);
			// rl keeps the caller's frame, so the deferred alternatives (label 3, which chains the
			// rest) start from it rather than from anything bound here.
			return t.interleave(new GenericPromise(this,3,exp, rl, env, globals));
		}
		public Flowable MatchIfEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{return MatchIfForm(exp,cframe,env,globals);}
		public Flowable MatchWhenForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{return MatchWhenEntry(exp,cframe,env,globals);}
		public Flowable MatchBeginEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
			{return MatchBeginForm(exp,cframe,env,globals);}
		public Flowable MatchIfForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.DollarIf);
			if(exp!=null)
				return MatchIfBranches(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly three arguments: the first must equal FALSE and the third must be
		/// ThrowStatement-typed, while the second is not inspected. A match adds no binding and
		/// returns the incoming frame as the single result.
		/// </summary>
		public Flowable MatchIfBranches(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length()==3)
			{
				if(!exp.car.equalp(Globals.FALSE))
					return KStream.theEmptyStream;
				else{
					exp=exp.cdr;
					// After two cdr steps, exp.car is the third argument.
					exp=exp.cdr;
					if(!AMHelper.isType(TransformSymbols.ThrowStatement,exp.car,env,globals))
						return KStream.theEmptyStream;
					else{
						exp=exp.cdr;
						return cframe;
					}
				}
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchWhenEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.DollarIf);
			if(exp!=null)
				return MatchWhenClauses(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires a first argument equal to TRUE, followed by a ThrowStatement-typed second
		/// argument. Every argument after those two, possibly none, is bound to S1 by
		/// BindWhenSegment.
		/// </summary>
		public Flowable MatchWhenClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Compound.nil&&exp.car.equalp(Globals.TRUE))
				exp=exp.cdr;
			else
				return KStream.theEmptyStream;
			if(exp!=Compound.nil)	
			{
				if(!AMHelper.isType(TransformSymbols.ThrowStatement,exp.car,env,globals))
					return KStream.theEmptyStream;
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindWhenSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindWhenSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{return cframe=cframe.addBinding(new Binding(TransformSymbols.S1,new SegmentAtom(exp,Compound.nil)));}
		
		public Flowable MatchBeginForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.DollarBlock);
			if(exp!=null)
				return MatchBeginBody(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBeginBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{return MatchBeginSequence(exp,exp,cframe,env,globals);}
		
		/// <summary>
		/// Scans the body for each element typed ThrowStatement. ns binds S1 to the elements from
		/// iseg up to the current position and is widened in place by setEnd as the scan moves; S2
		/// gets the elements after the hit. For body (a X b) with only X matching, a fails, the end
		/// moves to (X b), and X matches, giving S1 = a and S2 = b. The promise resumes one past
		/// the hit with a fresh segment built on rl, so S1 bindings do not pile up.
		/// </summary>
		public Flowable MatchBeginSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rl=cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t=null;
			SegmentAtom ns=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(TransformSymbols.S1,ns));
			while(exp!=Compound.nil)			
			{
				if((t=MatchSingleExpression(exp,cframe,env,globals))!=KStream.theEmptyStream)
					return t.interleave(new GenericPromise(this,0,exp, iseg, rl, env, globals));
				exp=exp.cdr;
				ns.setEnd(exp);
			}
			// Reached only when exp is nil, so this always yields the empty stream.
			return MatchSingleExpression(exp,cframe,env,globals);
		}
		
		public Flowable MatchSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty remainder fails; otherwise the head must be ThrowStatement-typed, and the
			// elements after it are bound to S2.
			if(exp!=Compound.nil)			
			{
				if(!AMHelper.isType(TransformSymbols.ThrowStatement,exp.car,env,globals))
					return KStream.theEmptyStream;
				exp=exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindExpressionSegment(exp,exp,cframe,env,globals);
		}
		
		public Flowable BindExpressionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{return cframe=cframe.addBinding(new Binding(TransformSymbols.S2,new SegmentAtom(exp,Compound.nil)));}
		public Flowable MatchDefineEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.DollarThrow);
			if(exp!=null)
				return MatchDefineForm(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchDefineForm(Compound exp, Frame cframe, Environment env, Globals globals)
			{return BindDefineSegment(exp,exp,cframe,env,globals);}
		
		/// <summary>
		/// Binds Rest to every argument of the DollarThrow form, so any argument list, even an
		/// empty one, matches.
		/// </summary>
		public Flowable BindDefineSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{return cframe=cframe.addBinding(new Binding(TransformSymbols.Rest,new SegmentAtom(exp,Compound.nil)));}
		public SpecialFormMatcher(Environment e, Globals g):base()
		{
			env=e;
			globals=g;
			type=TransformSymbols.ThrowStatement;
			env.defineVariable(TransformSymbols.ThrowStatement,this);
		}
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable st=null;
			// Matching always begins from the empty PairFrame.
			Frame cframe=PairFrame.nil;
			st=MatchExpression(exp,cframe,env,globals);
			return st;
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable st=null;
			// Each label runs one alternative; labels 3 and 2 also chain the next lower label, so
			// the alternatives are reached in the order 3, 2, 1 after the DollarThrow match.
			switch(label)
			{
				case 0:
					// state holds the promise arguments in creation order. Taking cdr moves past
					// the element that already matched, so the scan continues from the next one.
					st=MatchBeginSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 1:
					st=MatchIfEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 2:
					st=MatchWhenForm((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				case 3:
					st=MatchBeginEntry((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
			}
			return st;
		}
	}
}
