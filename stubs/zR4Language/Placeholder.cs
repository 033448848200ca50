namespace zR4Language { }
