using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.JLCA.Bootstrap {
  /// <summary>
  /// The methods of the $dll-import values that PatternMatchForm builds, picked by closureid; the
  /// class is in no file of the first commit, which names it with these ids. Written from the
  /// holder names that no other closure of the module reads (fix-dll-imports, $class-decl,
  /// class-mods, class-name, extends, implements, class-body, $block, map-segment, $method-decl,
  /// $native, m1, m2, rest, x, %dll-import, %true and the atoms "ole", "Unicode", "EntryPoint",
  /// "SetLastError") and from the two sibling trans methods (RuleClosure, TranslationRuleClosure):
  /// 0 to 2 are the clauses of fix-dll-imports, tried newest first: 2 rebuilds a class with each of
  /// its members passed through fix-dll-imports (by the lambda 3), 1 puts a native method under a
  /// $dll-import with this directive's options, 0 hands anything else back. 4 is trans: like its
  /// siblings it adds the InteropServices import, then gives a class through fix-dll-imports and
  /// any other definition as (%dll-import libname charset entrypoint setlasterror definition), the
  /// charset written as the $dll-struct trans writes it ("ole" is Unicode) and each option left out
  /// when it is empty. 5 is pre-process, which pre-process-object sends to every typed value: the
  /// directive's definition is pre-processed, as $com-list's pre-process does (no holder of the
  /// module names pre-process; its three types answer it with this closure).
  /// </summary>
  public class QueryClosure : ClosureAtom {
    public override Flowable ifmethod(int label,Environment env,Globals globals) {
      Flowable result=null;
      switch(label) {
        case 1277:
          result=env.lookupVariable(Definitions.Arrow).apply(env.lookupVariable(Definitions.FixDllImports).apply(env.lookupVariable(Definitions.Definition).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
          break;
        case 1278:
          result=env.lookupVariable(Definitions.DllImportOp).apply(env.lookupVariable(Definitions.LibName).cross(Compound.consFunc,env.lookupVariable(Definitions.IsEqual).apply(env.lookupVariable(Definitions.Charset).cross(Compound.consFunc,((Sexp) Atoms.EmptyString).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1280,1279,(Ifable) this,env,globals)).cross(Compound.appendFunc,env.lookupVariable(Definitions.IsEqual).apply(env.lookupVariable(Definitions.Entry).cross(Compound.consFunc,((Sexp) Atoms.EmptyString).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1286,1285,(Ifable) this,env,globals)).cross(Compound.appendFunc,env.lookupVariable(Definitions.LastError).flatmap(new ifinternalfunction(1288,1287,(Ifable) this,env,globals)).cross(Compound.appendFunc,env.lookupVariable(Definitions.Arrow).apply(env.lookupVariable(Definitions.Definition).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
          break;
        case 1279:
          result=env.lookupVariable(Definitions.Segment).apply(env.lookupVariable(Definitions.StringAppend).apply(env.lookupVariable(Definitions.IsEqual).apply(env.lookupVariable(Definitions.Tl).cross(Compound.consFunc,env.lookupVariable(Definitions.Vb7).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1282,1281,(Ifable) this,env,globals)).cross(Compound.consFunc,env.lookupVariable(Definitions.IsEqual).apply(env.lookupVariable(Definitions.Charset).cross(Compound.consFunc,((Sexp) Atoms.Ole).cross(Compound.consFunc,Compound.nil)),null,globals).flatmap(new ifinternalfunction(1284,1283,(Ifable) this,env,globals)).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
          break;
        case 1280:
          result=env.lookupVariable(Definitions.Segment).apply(Compound.nil,null,globals);
          break;
        case 1281:
          result=Atoms.CharSetPrefix;
          break;
        case 1282:
          result=Atoms.VbCharSetPrefix;
          break;
        case 1283:
          result=env.lookupVariable(Definitions.StringCapitalize).apply(env.lookupVariable(Definitions.Charset).cross(Compound.consFunc,Compound.nil),null,globals);
          break;
        case 1284:
          result=Atoms.Unicode;
          break;
        case 1285:
          result=env.lookupVariable(Definitions.Segment).apply(env.lookupVariable(Definitions.AssignOp).apply(env.lookupVariable(Definitions.IdOp).apply(((Sexp) Atoms.EntryPoint).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.Entry).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
          break;
        case 1286:
          result=env.lookupVariable(Definitions.Segment).apply(Compound.nil,null,globals);
          break;
        case 1287:
          result=env.lookupVariable(Definitions.Segment).apply(Compound.nil,null,globals);
          break;
        case 1288:
          result=env.lookupVariable(Definitions.Segment).apply(env.lookupVariable(Definitions.AssignOp).apply(env.lookupVariable(Definitions.IdOp).apply(((Sexp) Atoms.SetLastError).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.TrueOp).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
          break;
      }
      return result;
    }
    public Flowable BindArgument(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe=cframe.addBinding(new Binding(Definitions.X,exp.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    public Flowable BindLanguage(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe=cframe.addBinding(new Binding(Definitions.Tl,exp.car));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    public Flowable LookupArgument(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.X);
    }
    public Flowable FixArgument(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.FixDllImports).apply(env.lookupVariable(Definitions.X).cross(Compound.consFunc,Compound.nil),null,globals);
    }
    public Flowable PreProcessDefinition(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.PreProcessObject).apply(env.lookupVariable(Definitions.Definition).cross(Compound.consFunc,Compound.nil),null,globals);
    }
    /// <summary>
    /// ($method-decl ($$modifiers m1... ($native) m2...) rest...): the method under a $dll-import
    /// that carries this directive's library, charset, entry point and last-error flag.
    /// </summary>
    public Flowable ImportNativeMethod(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.DllImportVar).apply(env.lookupVariable(Definitions.LibVar).apply(env.lookupVariable(Definitions.LibName).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.CharacterVar).apply(env.lookupVariable(Definitions.Charset).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.EntryPointVar).apply(env.lookupVariable(Definitions.Entry).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.SetLastErrorVar).apply(env.lookupVariable(Definitions.LastError).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.MethodDeclVar).apply(env.lookupVariable(Definitions.ModifiersSpliceVar).apply(env.lookupVariable(Definitions.M1).cross(Compound.appendFunc,env.lookupVariable(Definitions.NativeVar).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.M2).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,env.lookupVariable(Definitions.Rest).cross(Compound.appendFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
    }
    /// <summary>
    /// ($class-decl class-mods class-name extends implements ($block class-body...)): the class
    /// again, each member of its block passed through fix-dll-imports.
    /// </summary>
    public Flowable FixClassBody(Environment env,Globals globals) {
      return env.lookupVariable(Definitions.ClassDeclVar).apply(env.lookupVariable(Definitions.ClassMods).cross(Compound.consFunc,env.lookupVariable(Definitions.ClassName).cross(Compound.consFunc,env.lookupVariable(Definitions.Extends).cross(Compound.consFunc,env.lookupVariable(Definitions.Implements).cross(Compound.consFunc,env.lookupVariable(Definitions.BlockVar).apply(env.lookupVariable(Definitions.MapSegment).apply(((Sexp) new QueryClosure(3,env,globals)).cross(Compound.consFunc,env.lookupVariable(Definitions.ClassBody).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.appendFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))))),null,globals);
    }
    /// <summary>
    /// trans: the InteropServices import first, as in the sibling trans methods; then a class
    /// definition (1277) or any other one (1278).
    /// </summary>
    public Flowable EvaluateBody(Environment env,Globals globals) {
      EnsureEntryRegistered(env,globals).forceAllSolutions();
      return MatchesClassDefinition(env,globals).flatmap(new ifinternalfunction(1277,1278,(Ifable) this,env,globals));
    }
    public Flowable MatchesClassDefinition(Environment env,Globals globals) {
      Sexp head=env.lookupVariable(Definitions.Definition).getHead();
      if (WfeHelper.wfeFunctorCheckExpression(head,Definitions.ClassDeclVar) != null) return Globals.TRUE; else return Globals.FALSE;
    }
    public Flowable MatchNativeMethod(Compound exp,Environment env,Globals globals) {
      Sexp arg;
      Frame cframe=PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      if ((arg=WfeHelper.wfeFunctorCheckExpression(exp.car,Definitions.MethodDeclVar)) == null) return KStream.theEmptyStream;
      Compound parts=((Compound) arg).cdr;
      Sexp mods;
      if (parts == Compound.nil || (mods=WfeHelper.wfeFunctorCheckExpression(parts.car,Definitions.ModifiersSpliceVar)) == null) return KStream.theEmptyStream;
      cframe=cframe.addBinding(new Binding(Definitions.Rest,new SegmentAtom(parts.cdr,Compound.nil)));
      Compound iseg=((Compound) mods).cdr;
      // m1 covers the modifiers before the first ($native), m2 those after it.
      for (Compound m=iseg; m != Compound.nil; m=m.cdr) if (WfeHelper.wfeFunctorCheckExpression(m.car,Definitions.NativeVar) != null) {
        cframe=cframe.addBinding(new Binding(Definitions.M1,new SegmentAtom(iseg,m)));
        return cframe.addBinding(new Binding(Definitions.M2,new SegmentAtom(m.cdr,Compound.nil)));
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchClass(Compound exp,Environment env,Globals globals) {
      Sexp arg;
      Frame cframe=PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      if ((arg=WfeHelper.wfeFunctorCheckExpression(exp.car,Definitions.ClassDeclVar)) == null) return KStream.theEmptyStream;
      Compound parts=((Compound) arg).cdr;
      if (parts.Length() != 5) return KStream.theEmptyStream;
      Sexp block;
      if ((block=WfeHelper.wfeFunctorCheckExpression(parts.cdr.cdr.cdr.cdr.car,Definitions.BlockVar)) == null) return KStream.theEmptyStream;
      cframe=cframe.addBinding(new Binding(Definitions.ClassMods,parts.car));
      parts=parts.cdr;
      cframe=cframe.addBinding(new Binding(Definitions.ClassName,parts.car));
      parts=parts.cdr;
      cframe=cframe.addBinding(new Binding(Definitions.Extends,parts.car));
      parts=parts.cdr;
      cframe=cframe.addBinding(new Binding(Definitions.Implements,parts.car));
      return cframe.addBinding(new Binding(Definitions.ClassBody,new SegmentAtom(((Compound) block).cdr,Compound.nil)));
    }
    /// <summary>
    /// Adds (%import "System.Runtime.InteropServices") to *import-segment* when no element of it
    /// is that import, as the $dll-struct and $dll-structmap trans methods do.
    /// </summary>
    public Flowable EnsureEntryRegistered(Environment env,Globals globals) {
      Sexp seg=env.lookupVariable(Definitions.ImportSegmentGlobal).getHead();
      if (seg is SegmentAtom) for (Compound c=((SegmentAtom) seg).segmentValue(); c != Compound.nil; c=c.cdr) {
        Sexp e=WfeHelper.wfeFunctorCheckExpression(c.car,Definitions.ImportOp);
        if (e != null && ((Compound) e).cdr != Compound.nil && ((Compound) e).cdr.cdr == Compound.nil && ((Compound) e).cdr.car.equalp((Sexp) Atoms.InteropServicesNamespace)) return Compound.nil;
      }
      return env.setVariable(Definitions.ImportSegmentGlobal,env.lookupVariable(Definitions.Segment).apply(env.lookupVariable(Definitions.ImportSegmentGlobal).cross(Compound.appendFunc,env.lookupVariable(Definitions.ImportOp).apply(((Sexp) Atoms.InteropServicesNamespace).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals));
    }
    private int closureid=0;
    public QueryClosure(int cid,Environment env,Globals globals) : base(env) {
      this.closureid=cid;
    }
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Flowable returnvalue=null;
      Flowable boundFrame=null;
      switch(closureid) {
        case 0:
          if ((boundFrame=BindArgument(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=LookupArgument(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 1:
          if ((boundFrame=MatchNativeMethod(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=ImportNativeMethod(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 2:
          if ((boundFrame=MatchClass(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=FixClassBody(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 3:
          if ((boundFrame=BindArgument(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=FixArgument(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 4:
          if ((boundFrame=BindLanguage(args,env,globals)) != KStream.theEmptyStream) {
            returnvalue=EvaluateBody(env.adjoin((Frame) boundFrame.getHead()),globals);
          }
          break;
        case 5:
          if (args == Compound.nil) {
            boundFrame=PairFrame.nil;
            returnvalue=PreProcessDefinition(env,globals);
          } else boundFrame=KStream.theEmptyStream;
          break;
      }
      if (boundFrame == KStream.theEmptyStream) if (exp == Definitions.z113633) returnvalue=KStream.theEmptyStream; else if (exp is SymbolAtom) returnvalue=exp; else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
      return returnvalue;
    }
  }
}
