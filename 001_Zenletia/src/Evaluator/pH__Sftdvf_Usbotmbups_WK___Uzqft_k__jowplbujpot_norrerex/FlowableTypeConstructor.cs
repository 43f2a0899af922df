/*
 * Sets up a type constructor for the VjStatementExpression type, with the pattern matching and
 * body setup that go with it. match accepts a non-empty list whose head is a form checked against
 * DollarThis or Super with nothing after the functor. It yields frames that bind MethodRef to that
 * head and Params to the remaining elements as a segment. The two head forms are lazy alternatives
 * joined by interleave, and call runs the deferred steps by integer label. execbody then uses
 * these bindings to apply MUtils.theexecuting on the MethodRef value and to define TypeName,
 * GetExpType, CalcType and Trans.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__jowplbujpot_norrerex
{
	public class FlowableTypeConstructor:TypeConstructor
	{
		/// <summary>
		/// The type is declared before functor is bound to a new instance, and the constructor also
		/// binds VjStatementExpression to that instance.
		/// </summary>
		new public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.VjStatementExpression);
			return env.defineVariable((SymbolAtom) functor, new FlowableTypeConstructor(env,globals));
		}

		
		public override  void execbody(Environment env, Globals globals)
		{
			// forceAllSolutions is called on each result stream, so these setup steps are forced
			// here in order, before the closures below are defined.
			MUtils.theexecuting(new Compound(SymbolNames.SetContextClassification,Compound.nil),env.lookupVariable(SymbolNames.MethodRef)).apply(env.lookupVariable(SymbolNames.ConstructorName).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			MUtils.theexecuting(new Compound(SymbolNames.SetParametersList,Compound.nil),env.lookupVariable(SymbolNames.MethodRef)).apply(env.lookupVariable(SymbolNames.Params).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			InitializeState(env,globals).forceAllSolutions();
			// The integer picks which query each closure runs; label 0 belongs to GetExpType in
			// InitializeState.
			env.defineVariable(SymbolNames.CalcType, new QueryClosure(1,env,globals));
			env.defineVariable(SymbolNames.Trans, new QueryClosure(2,env,globals));
		}
		
		public Flowable InitializeState(Environment env, Globals globals)
		{
			// TypeName starts as the empty list before GetExpType is defined.
			env.defineVariable(SymbolNames.TypeName, Compound.nil).forceAllSolutions();
			return env.defineVariable(SymbolNames.GetExpType, new QueryClosure(0,env,globals));
		}
		
		public override  Flowable match(Compound exp, Environment env, Globals globals)
			 {
			// Matching always starts from the empty frame, and a nil expression yields no frames.
			Frame frame = PairFrame.nil;
			if(exp != Compound.nil)
			{
				Flowable frames = MatchExpression(exp.car,frame,env,globals);
				// Label 2 sends each frame from the head match to MatchCompound with the tail. For
				// example, ((DollarThis) a b) binds MethodRef to (DollarThis) and Params to the
				// segment (a b).
				return frames.flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp,exp,cframe,env,globals);
		}

		
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The extended frame is returned as a one-frame stream, and the whole tail becomes
			// Params even when it is empty.
			cframe = cframe.addBinding(new Binding(SymbolNames.Params,new SegmentAtom(exp,Compound.nil)));
			return cframe;
		}

		
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			 {
			Flowable phonyFlow = null;
			phonyFlow = MatchAndInterleave(exp,cframe,env,globals);
			// Label 1 binds MethodRef to the entire head in every frame the alternatives produce.
			return phonyFlow.flatmap(new GenericInternalFunction(this,1,new object[]{exp,env,globals}));
		}
		
		public Flowable AddVariableBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.MethodRef,exp));
			return cframe;
		}

		
		public Flowable MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
			 {
			Frame f = cframe;
			Flowable phonyFlow = null;
			phonyFlow = MatchRest(exp,cframe,env,globals);
			// The Super alternative sits in a promise (label 0), so it is built only when
			// interleave asks for it.
			return phonyFlow.interleave(new GenericPromise(this,0,new object[]{exp,f,env,globals}));
		}
		
		public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArguments(exp,cframe,env,globals);
		}
		
		public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a Super form with no arguments matches, because MatchEnd rejects any trailing
			// elements.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.Super)) != null)
				return MatchEnd(((Compound) exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a DollarThis form with no arguments matches, because MatchEndOfList rejects any
			// trailing elements.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.DollarThis)) != null)
				return MatchEndOfList(((Compound) exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public override  Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable f = null;
			// state holds the captured arguments in the order they were packed, and arg is the
			// incoming frame for labels 1 and 2; any other label returns null.
			switch(label)
			{
						case 0:
							f = this.MatchSequence((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
							break;
						case 1:
							f = this.AddVariableBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
							break;
						case 2:
							f = this.MatchCompound((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
							break;
			}
			return f;
		}
		
		/// <summary>
		/// The base receives DollarCall, and the instance keeps e and g for later use by execbody
		/// and the closures.
		/// </summary>
		public FlowableTypeConstructor(Environment e, Globals g) : base(SymbolNames.DollarCall)
		{
			env = e;
			globals = g;
			type = SymbolNames.VjStatementExpression;
			e.defineVariable(SymbolNames.VjStatementExpression,this);
		}
	}
}
