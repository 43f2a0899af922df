/*
 * Binds fixed-length argument lists into frames, evaluates a chain of dependent definitions,
 * screens condition results and dispatches on a computed target. The bind methods walk a Compound
 * with car and cdr, adding one Binding per element to a frame grown from PairFrame.nil.
 * EvaluateDefinitions defines two variables in env by applying looked-up functions to argument
 * lists built with cross and Compound.consFunc. Dispatch tries matchers in a fixed order, and the
 * first match's head frame is adjoined to env before that branch runs.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
    public partial class ClosureDispatchAtom
    : ClosureAtom
    {
        /// <summary>
        /// Yields KStream.theEmptyStream unless the list has exactly four elements, so a
        /// three-element list gives the empty stream, which callers detect by reference.
        /// </summary>
        public Flowable BindFourParts(Compound exp, 
	  Environment env,
	  Globals globals
	)
        {
	  Frame frame= PairFrame.nil;
	  if (exp.Length()==4)
	    {
	      // Each binding takes the current head, then cdr advances; bindings therefore follow list
	      // order, and the length check keeps car from running past the end.
	      frame=frame.addBinding(new Binding( SymbolCatalog.z151001 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50992 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50906 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50636 , (Flowable)exp.car));
	      exp=exp.cdr;
              return (frame);
	    }
	  else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The second definition reads the variable created by the first, so the two statements
        /// must stay in this order; forceAllSolutions evaluates each defined stream completely
        /// before continuing.
        /// </summary>
        public Flowable EvaluateDefinitions(Environment env,
	  Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.z150991,env.lookupVariable(SymbolCatalog.z150771).apply(env.lookupVariable(SymbolCatalog.m50992).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m50906).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m50636).cross(Compound.consFunc, Compound.nil))),null,globals))).forceAllSolutions()
                ;
            ((Sexp)env.defineVariable(SymbolCatalog.z150993,env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150991).cross(Compound.consFunc, ((Sexp)Builtins.m50758).cross(Compound.consFunc, Compound.nil)),null,globals).flatmap(new ifinternalfunction(3946,3945, this, env, globals)))).forceAllSolutions()
                ;
            // Argument lists are built right to left: crossing with consFunc onto Compound.nil
            // gives a two-element list of the looked-up value and the builtin. The result then
            // passes through two further flatmap stages.
            return (env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150991).cross(Compound.consFunc, ((Sexp)Builtins.m50758).cross(Compound.consFunc, Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,46,env,globals)).flatmap(new ifinternalfunction(3950,3949, this, env, globals)));
        }
        
        /// <summary>
        /// A symbolic condition raises UnknownErrorException. A value identical to Globals.FALSE
        /// triggers the fallback evaluation, and any other constant is returned unchanged.
        /// </summary>
        public Flowable OnFirstCondition(Sexp arg,
	  Environment env,
	  Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            // Falseness is tested by reference identity, so only the Globals.FALSE instance counts
            // as false.
            if (ReferenceEquals(arg, Globals.FALSE)) return (env.lookupVariable(SymbolCatalog.m51006).apply(env.lookupVariable(SymbolCatalog.z150991).cross(Compound.consFunc, Compound.nil),null,globals).flatmap(new ifinternalfunction(3948,3947, this, env, globals)).flatmap(new GenericInternalFunction(this,45,env,globals)));
            return (arg);
        }
        
        /// <summary>
        /// Same gating as OnFirstCondition; on false it applies a looked-up function to two
        /// variables and flatmaps the result.
        /// </summary>
        public Flowable OnSecondCondition(Sexp arg,
	  Environment env,
	  Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (ReferenceEquals(arg, Globals.FALSE)) return (env.lookupVariable(SymbolCatalog.m50730).apply(env.lookupVariable(SymbolCatalog.z150993).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z151005).cross(Compound.consFunc, Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,44,env,globals)));
            return (arg);
        }
        
        /// <summary>
        /// Same gating, but false is returned as is, so every constant passes through and only
        /// symbolic input is rejected.
        /// </summary>
        public Flowable OnThirdCondition(Sexp arg,
	  Environment env,
	  Globals globals)
        {
            if (arg.symbolicP())
                throw new UnknownErrorException("Condition not reducible to constant");
            if (ReferenceEquals(arg, Globals.FALSE)) return Globals.FALSE;
            return (arg);
        }
        
        /// <summary>
        /// Works like BindFourParts but needs exactly seven elements and binds a different set of
        /// catalog symbols.
        /// </summary>
        public Flowable BindSevenParts(Compound exp, 
	  Environment env,
	  Globals globals
	)
        {
	  Frame frame= PairFrame.nil;
	  if (exp.Length()==7)
	    {
	      frame=frame.addBinding(new Binding( SymbolCatalog.z150851 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50636 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.z150633 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.z150637 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50638 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.z150639 , (Flowable)exp.car));
	      exp=exp.cdr;
	      frame=frame.addBinding(new Binding( SymbolCatalog.m50640 , (Flowable)exp.car));
	      exp=exp.cdr;
              return (frame);
	    }
	  else return KStream.theEmptyStream;
        }
        
        public Flowable Dispatch(Environment env,
	  Globals globals)
        {
	  // Only the head of the applied stream is used, so only the first solution becomes the
	  // dispatch target.
	  Sexp target=(Sexp) env.lookupVariable(SymbolCatalog.m50842).apply(env.lookupVariable(SymbolCatalog.z150851).cross(Compound.consFunc, Compound.nil),null,globals).getHead();
	  Flowable match=null;
          Frame frame;
          frame = PairFrame.nil;
	  // The assignment inside each test keeps the successful match for its branch. Every matcher
	  // receives the same empty starting frame.
	  if (!ReferenceEquals(match = MatchSegmentAtom((Sexp) target,frame,env,globals), KStream.theEmptyStream))
            {
              return (Run2(env.adjoin((Frame)match.getHead()),globals));
            }
	  else if (!ReferenceEquals(match = m50952((Sexp) target,frame,env,globals), KStream.theEmptyStream))
            {
              return (z150953(env.adjoin((Frame)match.getHead()),globals));
            }
	  else if (!ReferenceEquals(match = MatchSignatureAtom((Sexp) target,frame,env,globals), KStream.theEmptyStream))
            {
              env = env.adjoin((Frame)match.getHead());
              return (Globals.FALSE);
            }
	  else return Globals.FALSE;
        }
        
        /// <summary>
        /// Returns the given frame as its match without inspecting expr.
        /// </summary>
        public Flowable MatchSignatureAtom(Sexp expr,
	  Frame cframe,
	  Environment env,
	  Globals globals)
        {
          return cframe;
        }
    }
}
