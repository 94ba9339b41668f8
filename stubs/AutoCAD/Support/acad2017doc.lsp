;; acad2017doc.lsp: the stand-in AutoCAD's own start-up LISP for each drawing.
(princ)
