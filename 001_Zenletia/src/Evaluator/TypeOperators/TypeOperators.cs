/*
 * Defines type constructors for a value type, a pair type and a binary type, each with a companion
 * closure class. A constructor's f1 declares TypeNameSymbol as a type and binds a functor to a new
 * instance. The instance's constructor also binds TypeNameSymbol to itself. Its execbody then
 * defines ListSymbol, a zero-argument closure (id 0) under CoreSymbol and a one-argument closure
 * (id 1) under ClosureSymbol, all in the same environment. match turns an argument list into named
 * bindings. The id-1 closure's b1 looks up those same names, converts their values and passes them
 * to the type's operator. The id-0 closure flat-maps over ListSymbol's current value and uses
 * ifmethod labels to read or replace it, so ListSymbol is state shared by a constructor and its
 * closures.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.Evaluator.TypeOperators
{
	/// <summary>
	/// Two behaviours chosen by closureid: id 1 accepts exactly one argument and runs b1, while id
	/// 0 accepts none and runs b2.
	/// </summary>
	public class ValueTypeClosure : ClosureAtom
	{
		
		/// <summary>
		/// Any id other than 0 or 1 leaves both result and tmp_var null, so apply returns null.
		/// </summary>
		private int closureid = 0;
		public ValueTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// tmp_var ends as an argument frame on success or as KStream.theEmptyStream on an
			// arity mismatch; a mismatch reaches the fallback after the switch.
			Flowable result = null;
			Flowable tmp_var = null;
			
			switch (closureid)
			{
				case 1: 
					
					// For (x), argN returns a frame binding HeadSymbol to x, and that frame's head
					// is adjoined to the closure's environment before b1 runs; () or (x y) give
					// the empty stream.
					tmp_var = argN(args, env, globals);
					if (tmp_var != KStream.theEmptyStream)
						result = b1(env.adjoin(tmp_var.getHead()), globals);
					break;
				
				case 0: 
					
					// Only the empty argument list is accepted here, and an empty PairFrame is
					// adjoined so b2 runs in a fresh scope.
					if (args == Compound.nil)
					{
						tmp_var = PairFrame.nil;
						result = b2(env.adjoin(tmp_var.getHead()), globals);
					}
					else
						tmp_var = KStream.theEmptyStream;
					break;
				
			}
			// Arity failure: EmptyMarkSymbol yields an empty stream, any other symbol is returned
			// as the result, and anything else, including null, raises UnknownErrorException.
			if (tmp_var == KStream.theEmptyStream)
			{
				if (exp == Symbols.EmptyMarkSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			
			return result;
		}
		
		/// <summary>
		/// Called back through the ifinternalfunction built in b2: 2071 returns ListSymbol's
		/// current value, 2072 replaces ListSymbol with the result of calling ApplySymbol's
		/// function with no arguments, and other labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			
			Flowable result = null;
			switch (label)
			{
				
				case 2071: 
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				
				case 2072: 
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Arity check for closure id 1, succeeding only on a list of exactly one element.
		/// </summary>
		public Flowable argN(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
				return env_ext;
			} 
			return KStream.theEmptyStream;;
		}
		
		/// <summary>
		/// Applies ConvertSymbol's function to ValueSymbol's value, then passes the converted
		/// result, wrapped by cross with consFunc and nil, to ValueOperatorSymbol's function.
		/// </summary>
		public Flowable b1(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.ValueOperatorSymbol).apply(env.lookupVariable(Symbols.ConvertSymbol).apply(env.lookupVariable(Symbols.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Applies FlatMapSymbol's function to ListSymbol's current value and flat-maps each item
		/// through an ifinternalfunction carrying labels 2072 and 2071, which route back into
		/// ifmethod.
		/// </summary>
		public Flowable b2(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2072, 2071, this, env, globals));
		}
	}
	public class ValueTypeConstructor : TypeConstructor
	{
		/// <summary>
		/// Declares the type before constructing, and the constructor binds TypeNameSymbol too, so
		/// TypeNameSymbol and functor both refer to the same instance.
		/// </summary>
		public static Flowable f1(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new ValueTypeConstructor(env, globals));
		}
		/// <summary>
		/// Order matters: ini defines ListSymbol and CoreSymbol first, then ListSymbol is
		/// reassigned from InitialListSymbol's zero-argument result, and ClosureSymbol comes last;
		/// each step is forced with forceAllSolutions before the next.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			ini(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.InitialListSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new ValueTypeClosure(1, env, globals));
		}
		
		/// <summary>
		/// Starts ListSymbol as Compound.nil and returns the definition of the id-0 closure for
		/// execbody to force.
		/// </summary>
		public Flowable ini(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.ListSymbol,Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new ValueTypeClosure(0, env, globals));
		}
		
		/// <summary>
		/// Exactly one element is accepted: (7) yields a frame with ValueSymbol bound to 7, while
		/// () or (7 8) yield the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.ValueSymbol, exp.car));
				return env_ext;
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The base receives ValueTypeSymbol while the type field is set to TypeNameSymbol; env and
		/// globals are kept for execbody and the closures.
		/// </summary>
		public ValueTypeConstructor(Environment e,Globals g):base(Symbols.ValueTypeSymbol)
		{
			env=e;
			globals=g;
			type=Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol,this);
		}
	}
	/// <summary>
	/// Same two-mode closure as ValueTypeClosure, except that b1 feeds two converted values to
	/// PairOperatorSymbol's function.
	/// </summary>
	public class PairTypeClosure : ClosureAtom
	{
		
		private int closureid = 0;
		public PairTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp_var = null;
			
			switch (closureid)
			{
				case 1: 
					
					tmp_var = argN(args, env, globals);
					if (tmp_var != KStream.theEmptyStream)
						result = b1(env.adjoin(tmp_var.getHead()), globals);
					break;
				
				case 0: 
					
					if (args == Compound.nil)
					{
						tmp_var = PairFrame.nil;
						result = b2(env.adjoin(tmp_var.getHead()), globals);
					}
					else
						tmp_var = KStream.theEmptyStream;
					break;
				
			}
			// Same fallback as the value closure: a marker gives an empty stream, a symbol passes
			// through, anything else throws.
			if (tmp_var == KStream.theEmptyStream)
			{
				if (exp == Symbols.EmptyMarkSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			
			return result;
		}
		
		/// <summary>
		/// Labels 2069 and 2070 play the roles that 2071 and 2072 play in ValueTypeClosure, and
		/// match the pair passed in b2.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			
			Flowable result = null;
			switch (label)
			{
				
				case 2069: 
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				
				case 2070: 
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				}
			return result;
		}
		
		public Flowable argN(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
				return env_ext;
			} 
			return KStream.theEmptyStream;;
		}
		
		public Flowable b1(Environment env, Globals globals)
		{
			// Builds a two-element argument list, Convert of FirstSymbol's value followed by
			// Convert of TailSymbol's value, and applies PairOperatorSymbol's function to it.
			return env.lookupVariable(Symbols.PairOperatorSymbol).apply(env.lookupVariable(Symbols.ConvertSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ConvertSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable b2(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2070, 2069, this, env, globals));
		}
	}
	public class PairTypeConstructor : TypeConstructor
	{
		public static Flowable f1(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		/// <summary>
		/// Same setup sequence as the value constructor, with PairTypeClosure instances for
		/// CoreSymbol and ClosureSymbol.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			ini(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.InitialListSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new PairTypeClosure(1, env, globals));
		}
		
		public Flowable ini(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.ListSymbol,Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new PairTypeClosure(0, env, globals));
		}
		
		/// <summary>
		/// Length must be exactly 2: for (a b), FirstSymbol binds a and TailSymbol binds b; lists
		/// of any other length give the empty stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp.Length() == 2) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				env_ext = env_ext.addBinding(new Binding(Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return env_ext;
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Registers under PairTypeSymbol and binds TypeNameSymbol to this instance in the given
		/// environment.
		/// </summary>
		public PairTypeConstructor(Environment e,Globals g):base(Symbols.PairTypeSymbol)
		{
			env=e;
			globals=g;
			type=Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol,this);
		}
	}
	/// <summary>
	/// Binary variant of the closure, with ifmethod labels 2067 and 2068 and BinaryOperatorSymbol
	/// as the target of b1.
	/// </summary>
	public class BinaryTypeClosure : ClosureAtom
	{
		
		private int closureid = 0;
		public BinaryTypeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp_var = null;
			
			switch (closureid)
			{
				case 1: 
					
					tmp_var = argN(args, env, globals);
					if (tmp_var != KStream.theEmptyStream)
						result = b1(env.adjoin(tmp_var.getHead()), globals);
					break;
				
				case 0: 
					
					if (args == Compound.nil)
					{
						tmp_var = PairFrame.nil;
						result = b2(env.adjoin(tmp_var.getHead()), globals);
					}
					else
						tmp_var = KStream.theEmptyStream;
					break;
				
			}
			if (tmp_var == KStream.theEmptyStream)
			{
				if (exp == Symbols.EmptyMarkSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			
			return result;
		}
		
		/// <summary>
		/// 2067 reads ListSymbol, 2068 resets it from ApplySymbol's zero-argument result, and other
		/// labels return null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			
			Flowable result = null;
			switch (label)
			{
				
				case 2067: 
					result = env.lookupVariable(Symbols.ListSymbol);
					break;
				
				case 2068: 
					result = env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.ApplySymbol).apply(Compound.nil, null, globals));
					break;
				}
			return result;
		}
		
		public Flowable argN(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.HeadSymbol, exp.car));
				return env_ext;
			} 
			return KStream.theEmptyStream;;
		}
		
		public Flowable b1(Environment env, Globals globals)
		{
			// Converts FirstSymbol's and TailSymbol's values separately, keeping that order in the
			// argument list, and hands both to BinaryOperatorSymbol's function.
			return env.lookupVariable(Symbols.BinaryOperatorSymbol).apply(env.lookupVariable(Symbols.ConvertSymbol).apply(env.lookupVariable(Symbols.FirstSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.ConvertSymbol).apply(env.lookupVariable(Symbols.TailSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable b2(Environment env, Globals globals)
		{
			// The ifinternalfunction is given labels 2068 and 2067, the ones this class's ifmethod
			// handles.
			return env.lookupVariable(Symbols.FlatMapSymbol).apply(env.lookupVariable(Symbols.ListSymbol).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2068, 2067, this, env, globals));
		}
	}
	public class BinaryTypeConstructor : TypeConstructor
	{
		public static Flowable f1(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new BinaryTypeConstructor(env, globals));
		}
		/// <summary>
		/// ListSymbol must hold InitialListSymbol's result before ClosureSymbol is defined, and
		/// each step is forced before the next.
		/// </summary>
		public override void execbody(Environment env, Globals globals)
		{
			ini(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.InitialListSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new BinaryTypeClosure(1, env, globals));
		}
		
		public Flowable ini(Environment env, Globals globals)
		{
			env.defineVariable(Symbols.ListSymbol,Compound.nil).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new BinaryTypeClosure(0, env, globals));
		}
		
		/// <summary>
		/// Same two-element rule as PairTypeConstructor.match: (a b) binds FirstSymbol to a and
		/// TailSymbol to b.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame env_ext = PairFrame.nil; 
			
			if (exp.Length() == 2) 
			{ 
				env_ext = env_ext.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				env_ext = env_ext.addBinding(new Binding(Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return env_ext;
			} 
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Registers under BinaryTypeSymbol and binds TypeNameSymbol to this instance, as the other
		/// constructors do.
		/// </summary>
		public BinaryTypeConstructor(Environment e,Globals g):base(Symbols.BinaryTypeSymbol)
		{
			env=e;
			globals=g;
			type=Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol,this);
		}
	}
}
