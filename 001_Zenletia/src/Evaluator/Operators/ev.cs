/*
 * Defines closures and type constructors for three pair-building operators that differ only in the
 * pair function they call (ForwardPairSymbol, BackwardPairSymbol or CollectPairSymbol) and in
 * their callback labels. A constructor's execbody fills ListSymbol, binds CoreSymbol to a closure
 * with id 0, and binds ClosureSymbol to closures with ids 1 and 3, all built over the environment
 * passed to execbody. Its match binds FirstSymbol and TailSymbol from a two-element expression. A
 * closure with id 1 or 3, given a single marker argument, reads those two bindings and passes
 * wrapped copies to the pair function. The id 0 closure takes no arguments and flat-maps over
 * ListSymbol, calling back into ifmethod by numeric label to read or replace that list.
 */
using System;
using Zenletia.Evaluator.Operators;
namespace Zenletia.Evaluator.Operators
{
using Symbols = Zenletia.Evaluator.TypeOperators.Symbols;
using ModuleSymbols = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.Symbols;

using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;

	/// <summary>
	/// One class serves three roles, chosen by closureid in apply: id 0 walks the stored list, and
	/// ids 1 and 3 build a forward pair.
	/// </summary>
	public class ForwardClosure : ClosureAtom{
		/// <summary>
		/// Callback target of the ifinternalfunction made in FlatMapStream. The labels 2091 and
		/// 2092 must match the numbers passed there, and any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals){
			Flowable result___1 = null;
			switch(label){
			
			case(2091):
			result___1 = env.lookupVariable(Symbols.ListSymbol);
			break;
			
			case(2092):
			// Replaces the shared ListSymbol value with the result of calling the ApplySymbol
			// function with no arguments, so later reads under label 2091 see the new list.
			result___1 = env.setVariable(Symbols.ListSymbol,env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil,null,globals));
			break;
			}
			return result___1;
		}
		public Flowable CheckSingleArgument(Compound exp,SymbolAtom language,Environment env,Globals globals){
			// The success frame holds no bindings, so adjoining it in apply adds an empty layer
			// and no new names.
			Frame ff = PairFrame.nil;
			// Accepts exactly one argument, which must be the language itself or a typed
			// expression wrapping it. Returns an empty frame on success and the empty stream
			// otherwise.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				if(!exp.car.equalp(language)){
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return KStream.theEmptyStream;
				}

				return ff;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Each of FirstSymbol and TailSymbol is crossed onto nil to make a one-element argument
		/// list and passed through the WrapSymbol function. The two results form a two-element
		/// list, and ForwardPairSymbol's function is applied to it. With First bound to a and Tail
		/// to b, the call is ForwardPair(Wrap(a), Wrap(b)).
		/// </summary>
		public Flowable CrossPairs(Environment env,Globals globals){
			return env.lookupVariable(Symbols.ForwardPairSymbol).apply(env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		/// <summary>
		/// Passes the current ListSymbol value as the single argument to the FlatMapSymbol
		/// function, then flat-maps the result through the labelled callback so that each element
		/// runs through ifmethod.
		/// </summary>
		public Flowable FlatMapStream(Environment env,Globals globals){
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(2092,2091,this,env,globals));
		}
		/// <summary>
		/// Set once by the constructor. It selects the branch in apply: 0, 1 and 3 are the ids
		/// handled.
		/// </summary>
		int closureid = 0;
		public ForwardClosure(int cid,Environment env,Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// On a match, the result comes from CrossPairs or FlatMapStream. On a mismatch, frame
		/// becomes the empty stream and the fallback below decides from exp.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable result___2 = null;
			Flowable frame = null;
			switch(closureid){
			
			case(1):
			case(3):
			// 3 is the vb7 trans: the same %-form, as the module's other operators give.
			frame = CheckSingleArgument(args,closureid == 1 ? Symbols.ArgumentMarkSymbol : ModuleSymbols.Vb7,env,globals);
			// CrossPairs looks up FirstSymbol and TailSymbol through this environment, so they
			// must already be bound there, for example by the frame that match builds.
			if(frame != KStream.theEmptyStream) result___2 = CrossPairs(env.adjoin(frame.getHead()),globals);
			break;
			
			case(0):
			// Id 0 accepts only an empty argument list. Any argument sends it to the fallback.
			if(args == Compound.nil){
				frame = PairFrame.nil;
				result___2 = FlatMapStream(env.adjoin(frame.getHead()),globals);
			}else frame = KStream.theEmptyStream;
			break;
			}
			// exp is compared by reference with the empty marker, which yields the empty stream.
			// Any other symbol is returned unchanged. A non-symbol raises UnknownErrorException
			// with exp's text, or with a fixed message when exp is null.
			if(frame == KStream.theEmptyStream){
				if(exp == Symbols.EmptyMarkSymbol) result___2 = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result___2 = exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language": exp.ToString());
			}
			return result___2;
		}
	}
	public class ForwardConstructor : TypeConstructor{
		/// <summary>
		/// Declares the type name before binding functor to a new constructor. The constructor
		/// itself also binds TypeNameSymbol to itself.
		/// </summary>
		public static Flowable DeclareConstructor(SymbolAtom functor,Environment env,Globals globals){
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor,new ForwardConstructor(env,globals));
		}
		/// <summary>
		/// Order matters: InitializeState must create ListSymbol before it can be set, and the
		/// CoreSymbol closure it defines reads that list. forceAllSolutions makes each lazy
		/// definition or assignment take effect now.
		/// </summary>
		public override void execbody(Environment env,Globals globals){
			InitializeState(env,globals).forceAllSolutions();
			// The InitialListSymbol function is called with no arguments, and its result replaces
			// the nil list set by InitializeState.
			env.setVariable(Symbols.ListSymbol,env.lookupVariable(Symbols.InitialListSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
			// ClosureSymbol is defined twice, with ids 1 and 3. Which binding a lookup finds
			// depends on how defineVariable treats a repeated name.
			env.defineVariable(Symbols.ClosureSymbol,new ForwardClosure(1,env,globals));
			env.defineVariable(Symbols.ClosureSymbol,new ForwardClosure(3,env,globals));
		}
		public Flowable InitializeState(Environment env,Globals globals){
			env.defineVariable(Symbols.ListSymbol,Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol,new ForwardClosure(0,env,globals));
		}
		/// <summary>
		/// Only a two-element expression matches. For (a b), the frame binds FirstSymbol to a and
		/// TailSymbol to b. Any other length yields the empty stream.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(exp.Length() == 2){
				frame = frame.addBinding(new Binding(Symbols.FirstSymbol,exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.TailSymbol,exp.car));
				exp = exp.cdr;
				return frame;
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Stores the environment and globals used by execbody and records TypeNameSymbol as this
		/// constructor's type.
		/// </summary>
		public ForwardConstructor(Environment e,Globals g):base(Symbols.ForwardConstructorSymbol){
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol,this);
		}
	}
	/// <summary>
	/// Same structure as ForwardClosure, but it calls BackwardPairSymbol's function and uses
	/// callback labels 2089 and 2090.
	/// </summary>
	public class BackwardClosure : ClosureAtom{
		public override Flowable ifmethod(int label, Environment env, Globals globals){
			Flowable result___1 = null;
			switch(label){
			
			// Label 2089 reads the shared list, and 2090 replaces it through ApplySymbol. These
			// numbers must match those passed in FlatMapStream below.
			case(2089):
			result___1 = env.lookupVariable(Symbols.ListSymbol);
			break;
			
			case(2090):
			result___1 = env.setVariable(Symbols.ListSymbol,env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil,null,globals));
			break;
			}
			return result___1;
		}
		public Flowable CheckSingleArgument(Compound exp,SymbolAtom language,Environment env,Globals globals){
			Frame ff = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				if(!exp.car.equalp(language)){
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return KStream.theEmptyStream;
				}

				return ff;
			} else return KStream.theEmptyStream;
		}
		public Flowable CrossPairs(Environment env,Globals globals){
			// Builds BackwardPair(Wrap(First), Wrap(Tail)) from the bindings that match makes.
			return env.lookupVariable(Symbols.BackwardPairSymbol).apply(env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable FlatMapStream(Environment env,Globals globals){
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(2090,2089,this,env,globals));
		}
		int closureid = 0;
		public BackwardClosure(int cid,Environment env,Globals globals):base(env){
			closureid = cid;
		}
		/// <summary>
		/// Ids 1 and 3 check for one marker argument, and id 0 requires none. A mismatch goes to
		/// the symbol fallback shared with the other closures.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable result___2 = null;
			Flowable frame = null;
			switch(closureid){
			
			case(1):
			case(3):
			// 3 is the vb7 trans: the same %-form, as the module's other operators give.
			frame = CheckSingleArgument(args,closureid == 1 ? Symbols.ArgumentMarkSymbol : ModuleSymbols.Vb7,env,globals);
			if(frame != KStream.theEmptyStream) result___2 = CrossPairs(env.adjoin(frame.getHead()),globals);
			break;
			
			case(0):
			if(args == Compound.nil){
				frame = PairFrame.nil;
				result___2 = FlatMapStream(env.adjoin(frame.getHead()),globals);
			}else frame = KStream.theEmptyStream;
			break;
			}
			if(frame == KStream.theEmptyStream){
				if(exp == Symbols.EmptyMarkSymbol) result___2 = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result___2 = exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language": exp.ToString());
			}
			return result___2;
		}
	}
	/// <summary>
	/// Mirrors ForwardConstructor, but registers under BackwardConstructorSymbol and installs
	/// BackwardClosure instances.
	/// </summary>
	public class BackwardConstructor : TypeConstructor{
		public static Flowable DeclareConstructor(SymbolAtom functor,Environment env,Globals globals){
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor,new BackwardConstructor(env,globals));
		}
		/// <summary>
		/// InitializeState runs first so that ListSymbol exists before it is set from
		/// InitialListSymbol.
		/// </summary>
		public override void execbody(Environment env,Globals globals){
			InitializeState(env,globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol,env.lookupVariable(Symbols.InitialListSymbol).apply(Compound.nil,null,globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol,new BackwardClosure(1,env,globals));
			env.defineVariable(Symbols.ClosureSymbol,new BackwardClosure(3,env,globals));
		}
		public Flowable InitializeState(Environment env,Globals globals){
			env.defineVariable(Symbols.ListSymbol,Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol,new BackwardClosure(0,env,globals));
		}
		/// <summary>
		/// For (a b), this binds FirstSymbol to a and TailSymbol to b. Any other length yields the
		/// empty stream.
		/// </summary>
		public override Flowable match(Compound exp,Environment env,Globals globals){
			Frame frame = PairFrame.nil;
			if(exp.Length() == 2){
				frame = frame.addBinding(new Binding(Symbols.FirstSymbol,exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.TailSymbol,exp.car));
				exp = exp.cdr;
				return frame;
			} else return KStream.theEmptyStream;
		}
		public BackwardConstructor(Environment e,Globals g):base(Symbols.BackwardConstructorSymbol){
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol,this);
		}
	}
	/// <summary>
	/// Same structure as the other two closures, but it calls CollectPairSymbol's function and uses
	/// callback labels 2087 and 2088.
	/// </summary>
	public class CollectClosure : ClosureAtom{
		public override Flowable ifmethod(int label, Environment env, Globals globals){
			Flowable result___1 = null;
			switch(label){
			
			// Label 2087 reads the shared list, and 2088 replaces it through ApplySymbol. The pair
			// is wired up in FlatMapStream.
			case(2087):
			result___1 = env.lookupVariable(Symbols.ListSymbol);
			break;
			
			case(2088):
			result___1 = env.setVariable(Symbols.ListSymbol,env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil,null,globals));
			break;
			}
			return result___1;
		}
		public Flowable CheckSingleArgument(Compound exp,SymbolAtom language,Environment env,Globals globals){
			Frame ff = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				if(!exp.car.equalp(language)){
					if(!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language)) return KStream.theEmptyStream;
				}

				return ff;
			} else return KStream.theEmptyStream;
		}
		public Flowable CrossPairs(Environment env,Globals globals){
			// Builds CollectPair(Wrap(First), Wrap(Tail)), so FirstSymbol and TailSymbol must be
			// bound in the adjoined environment.
			return env.lookupVariable(Symbols.CollectPairSymbol).apply(env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.WrapSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable FlatMapStream(Environment env,Globals globals){
			// The flatmap callback carries this closure and its environment, so each element's
			// ifmethod call acts on the same ListSymbol binding.
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc,Compound.nil),null,globals).flatmap(new ifinternalfunction(2088,2087,this,env,globals));
		}
		int closureid = 0;
		public CollectClosure(int cid,Environment env,Globals globals):base(env){
			closureid = cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
			Flowable result___2 = null;
			Flowable frame = null;
			switch(closureid){
			
			case(1):
			case(3):
			// 3 is the vb7 trans: the same %-form, as the module's other operators give.
			frame = CheckSingleArgument(args,closureid == 1 ? Symbols.ArgumentMarkSymbol : ModuleSymbols.Vb7,env,globals);
			if(frame != KStream.theEmptyStream) result___2 = CrossPairs(env.adjoin(frame.getHead()),globals);
			break;
			
			case(0):
			if(args == Compound.nil){
				frame = PairFrame.nil;
				result___2 = FlatMapStream(env.adjoin(frame.getHead()),globals);
			}else frame = KStream.theEmptyStream;
			break;
			}
			// A rejected call returns the empty stream for the empty marker and returns any other
			// symbol as is. Anything else throws.
			if(frame == KStream.theEmptyStream){
				if(exp == Symbols.EmptyMarkSymbol) result___2 = KStream.theEmptyStream;
				else if(exp is SymbolAtom) result___2 = exp;
				else throw new UnknownErrorException((exp == null) ? "Out of the language": exp.ToString());
			}
			return result___2;
		}
	}
}
