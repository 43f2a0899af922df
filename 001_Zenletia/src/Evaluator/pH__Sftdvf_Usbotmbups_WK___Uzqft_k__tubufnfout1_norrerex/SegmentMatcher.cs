/*
 * Matches an expression against four alternative forms under one type symbol and produces a lazy
 * stream of binding frames. smatch starts from an empty frame. MatchInterleaved tries the
 * PercentThrow form at once and defers the rest through GenericPromise objects whose labels call()
 * dispatches on: label 3 runs the PercentSeq form, which chains label 2 (the TRUE form), which
 * chains label 1 (the FALSE form). Each form checks the functor, walks the argument list, tests
 * elements with AMHelper.isType against this matcher's own type, and binds segments of the list as
 * SegmentAtom values.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfout1_norrerex {
	public class SegmentMatcher : Property {
		public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)  
		{
			// The deferred alternatives get the frame as it was on entry, so they start without
			// any binding the first alternative adds.
			Frame rframe=cframe;
			
			Flowable res=null;
			
			res =  this.MatchLeadingClause(exp,cframe,env,globals);
			// Label 3 is resolved by call(), which runs the PercentSeq form and in turn defers
			// labels 2 and 1; interleave merges their frames with this first result.
			return res.interleave(new GenericPromise(this, 3, new Object[]{exp, rframe, env, globals}));
		}

		public Flowable MatchFalseCase(Sexp exp, Frame cframe, Environment env, Globals globals)  
		{ return this.MatchFalseClause(exp,cframe,env,globals); }

		public Flowable MatchTrueCase(Sexp exp, Frame cframe, Environment env, Globals globals)  
		{ return this.MatchTrueClause(exp,cframe,env,globals); }

		public Flowable MatchPlainCase(Sexp exp, Frame cframe, Environment env, Globals globals)  
		{ return this.MatchPlainClause(exp,cframe,env,globals); }

		public Flowable MatchFalseClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentIf)) != null)
				return this.ParseFalseSegment(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		
			/// <summary>
			/// The argument list must be FALSE, then any one element, then one element of this
			/// matcher's type. Whatever follows is bound. For example, with arguments (false x y a
			/// b) and y of the type, EmbeddedComments becomes (a b). Any other shape yields the
			/// empty stream.
			/// </summary>
			public Flowable ParseFalseSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp!=Compound.nil && exp.car.equalp(Globals.FALSE)) exp=exp.cdr; else return KStream.theEmptyStream;
			if (exp!=Compound.nil) exp=exp.cdr; else return KStream.theEmptyStream;
			if (exp!=Compound.nil)

			{
				if (!AMHelper.isType(TransformSymbols.ThrowStatementTrans,exp.car,env,globals)) return KStream.theEmptyStream;
				exp=exp.cdr;
			}else return KStream.theEmptyStream; 
			return this.BindFalseSegment(exp,exp,cframe,env,globals);
		}

		


		/// <summary>
		/// The segment runs from exp to the end of the list. The extended frame itself is returned
		/// as the result, so a successful match yields exactly one frame. iseg is not used here.
		/// </summary>
		public Flowable BindFalseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				 { return cframe = cframe.addBinding(new Binding(TransformSymbols.EmbeddedComments,new SegmentAtom(exp,Compound.nil))); }	

		public Flowable MatchTrueClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentIf)) != null)
				return this.ParseTrueSegment(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		
			/// <summary>
			/// Unlike the FALSE form, nothing is skipped between TRUE and the typed element. For
			/// example, in (true y a) with y of the type, S1 becomes (a).
			/// </summary>
			public Flowable ParseTrueSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp!=Compound.nil && exp.car.equalp(Globals.TRUE)) exp=exp.cdr; else return KStream.theEmptyStream;
			if (exp!=Compound.nil)

			{
				if (!AMHelper.isType(TransformSymbols.ThrowStatementTrans,exp.car,env,globals)) return KStream.theEmptyStream;
				exp=exp.cdr;
			}else return KStream.theEmptyStream; 
			return this.BindTrueSegment(exp,exp,cframe,env,globals);
		}

		


		public Flowable BindTrueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				 { return cframe = cframe.addBinding(new Binding(TransformSymbols.S1,new SegmentAtom(exp,Compound.nil))); }	

		public Flowable MatchPlainClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentSeq)) != null)
				return this.ParseSegments(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		
			public Flowable ParseSegments(Compound exp, Frame cframe, Environment env, Globals globals)
				 { return this.MatchSegmentSequence(exp,exp,cframe,env,globals); }

		


		/// <summary>
		/// This enumerates every split of the list around one element of this matcher's type. S1 is
		/// bound to the prefix from iseg up to the current position, and S2 to what follows the
		/// typed element. Each success returns at once and defers the search from the next
		/// position.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The resumed search restarts from the frame without this call's S1 binding, because
			// it binds a fresh segment of its own.
			Frame rframe=cframe;
			
			Flowable res = null;
			// The segment starts empty, with its start equal to its end, and is extended in place
			// as the loop advances.
			SegmentAtom aseg=new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TransformSymbols.S1,aseg));
			while (exp!=Compound.nil){

				if ((res=this.MatchSegmentHead(exp,cframe,env,globals))!=KStream.theEmptyStream){
					// Label 0 resumes with a fresh SegmentAtom from iseg to the following cell.
					// For example, with (a b c) and only b typed, the first frame has S1 = (a) and
					// S2 = (c). The resumed call then starts with S1 = (a b) and tests c.
					return res.interleave(new GenericPromise(this, 0, new Object[]{((Compound)(exp)).cdr, iseg, rframe, env, globals}));
				 }
				// setEnd changes the SegmentAtom already bound in cframe, so S1 grows with the
				// position without a new frame.
				exp=exp.cdr; aseg.setEnd(exp);
			}
			return this.MatchSegmentHead(exp,cframe,env,globals);
		}

		
			/// <summary>
			/// The head element must be of this matcher's type. An empty list yields the empty
			/// stream.
			/// </summary>
			public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp!=Compound.nil)

			{
				if (!AMHelper.isType(TransformSymbols.ThrowStatementTrans,exp.car,env,globals)) return KStream.theEmptyStream;
				exp=exp.cdr;
			}else return KStream.theEmptyStream; 
			return this.BindSegmentHead(exp,exp,cframe,env,globals);
		}

		


		public Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				 { return cframe = cframe.addBinding(new Binding(TransformSymbols.S2,new SegmentAtom(exp,Compound.nil))); }	

		/// <summary>
		/// The PercentThrow form accepts any arguments and binds all of them to Rest.
		/// </summary>
		public Flowable MatchLeadingClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,TransformSymbols.PercentThrow)) != null)
				return this.ParseLeadingClause(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		
			public Flowable ParseLeadingClause(Compound exp, Frame cframe, Environment env, Globals globals)
				 { return this.BindLeadingSegment(exp,exp,cframe,env,globals); }

		


		public Flowable BindLeadingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
				 { return cframe = cframe.addBinding(new Binding(TransformSymbols.Rest,new SegmentAtom(exp,Compound.nil))); }	

		/// <summary>
		/// Each label unpacks the state array in the same order it was packed when its promise was
		/// created.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res=null;
			switch(label){
			case 0:
				res=this.MatchSegmentSequence((Compound)((Object[])state)[0],(Compound)((Object[])state)[1],(Frame)((Object[])state)[2],(Environment)((Object[])state)[3],(Globals)((Object[])state)[4]);
				break;
			case 1:
				res=this.MatchFalseCase((Sexp)((Object[])state)[0],(Frame)((Object[])state)[1],(Environment)((Object[])state)[2],(Globals)((Object[])state)[3]);
				break;
			case 2:
				// Label 2 runs the TRUE form and defers the FALSE form (label 1) with the same
				// expression, frame, environment and globals.
				res=this.MatchTrueCase((Sexp)((Object[])state)[0],(Frame)((Object[])state)[1],(Environment)((Object[])state)[2],(Globals)((Object[])state)[3]).interleave(new GenericPromise(this, 1, new Object[]{((Object[])state)[0],((Object[])state)[1],((Object[])state)[2],((Object[])state)[3]}));
				break;
			case 3:
				res=this.MatchPlainCase((Sexp)((Object[])state)[0],(Frame)((Object[])state)[1],(Environment)((Object[])state)[2],(Globals)((Object[])state)[3]).interleave(new GenericPromise(this, 2, new Object[]{((Object[])state)[0],((Object[])state)[1],((Object[])state)[2],((Object[])state)[3]}));
				break;
			}
			return res;
		}

		public SegmentMatcher(Environment e, Globals g){
			// Defines this instance in the environment under its type symbol, the same symbol
			// passed to AMHelper.isType by the element checks.
			this.env=e; globals=g; this.type=TransformSymbols.ThrowStatementTrans; this.env.defineVariable(this.type,this);
		}

		public override Flowable smatch(Sexp exp, Environment env, Globals globals ){
			Flowable res = null;
			// Matching always begins from the empty frame, so every binding in a result comes from
			// this matcher.
			Frame cframe = PairFrame.nil;
				res = this.MatchInterleaved(exp,cframe,env,globals);
			return res;
		}

	}
}
