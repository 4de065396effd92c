// Remplaçant du serveur ChaiTrace (celui du produit, absent de ce dépôt) :
// écoute sur process.env.PORT et répond à toute requête par une petite page
// titrée « ChaiTrace Premium », la seule chose que le lanceur en lit.
require('http').createServer((req, res) => {
    res.writeHead(200, { 'Content-Type': 'text/html; charset=utf-8' });
    res.end('<!doctype html><title>ChaiTrace Premium</title><h1>ChaiTrace Premium</h1>');
}).listen(process.env.PORT);
